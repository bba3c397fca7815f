namespace Belsavel.Core
{
	/// <summary>
	/// Exposes the system data version (SDV) of the game context as a string; the login sends it
	/// so the server can skip the SDV data the client already has.
	/// </summary>
	public class SystemDataVersion : GameContextModel<string>
	{
		private static SystemDataVersion _instance;
		public static SystemDataVersion Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new SystemDataVersion();
				}
				return _instance;
			}
		}

		public string SDV
		{
			get { return Data ?? string.Empty; }
		}

		protected override void HandleOnDispose()
		{
			_instance = null;
			base.HandleOnDispose();
		}
	}
}
