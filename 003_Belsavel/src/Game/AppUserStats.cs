using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.UserStat;

namespace Belsavel.Game
{
	///
	/// user stats helper for popular stats
	///
	public class AppUserStats : UserStats<AppUserStats>
	{
	}
}
