/*
 * Supplies a new, empty AppLevelProgressMessage on every level-progress request.
 */
using ProtoBuf;
using UnityEngine;

using Belsavel.Levels;

namespace Belsavel.Game
{
	public class AppLevelProgressFactory : ILevelProgressFactory
	{
		public ILevelProgressMessage MakeLevelProgress()
		{
			return new AppLevelProgressMessage();
		}
	}
}
