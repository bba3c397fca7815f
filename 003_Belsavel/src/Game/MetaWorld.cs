/*
 * Read-only world record filled once from a MetaWorldMessage with its id, name, minimap icon and
 * level ids; all setters are private.
 */
namespace Belsavel.Game
{
	public class MetaWorld
	{
		public MetaWorld(MetaWorldMessage message)
		{
			Id = message.id;
			WorldName = message.worldName;
			MinimapIcon = message.minimapIcon;
			this.Levels = message.levels;
		}

		public int Id 
		{
			get;
			private set;
		}

		public string WorldName 
		{
			get;
			private set;
		}

		public string MinimapIcon 
		{
			get;
			private set;
		}
		
		public int[] Levels
		{
			get;
			private set;
		}
	}
}
