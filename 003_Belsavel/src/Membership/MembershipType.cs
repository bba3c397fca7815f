/*
 * Membership kinds, numbered from 1, so zero matches no member.
 */
namespace Belsavel.Membership
{
	public enum MembershipType
	{
		Favor = 1,
		Energy = 2,
	}
}
