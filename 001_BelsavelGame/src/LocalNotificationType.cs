namespace Belsavel.Game
{
	// DO NOT MODIFY. This value must match the server definitions.
	public enum LocalNotificationType
	{
		None = 0,
        EnergyRefilled = 1,
        Lapsed = 2,
        MembershipCollectReady = 3,
        MembershipExpired = 4
	}
}
