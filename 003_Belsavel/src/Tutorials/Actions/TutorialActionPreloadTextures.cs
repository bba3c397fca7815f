/*
 * Tutorial step that passes each name in the message's object-name list to TexturePreloader when
 * it starts; nothing is undone when it ends.
 */
using Belsavel.Core;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionPreloadTextures : TutorialAction
	{
		#region Private Variables
		
		private TutorialActionGameObjectInfo	_gameObjectInfo;
		
		#endregion //Private Variables
		
		#region Construction
		
		public TutorialActionPreloadTextures()
		{			
			
		}
		
		#endregion //Construction
		#region ITutorialAction Implementation
		
		public override void OnActionStarted		()
		{
			// The raw objectNames are handed straight to the preloader and GetObjectList is not
			// called. An empty list preloads nothing.
			var objects = _gameObjectInfo.objectNames;
			
			foreach(var obj in objects)
			{
				TexturePreloader.PreloadTexture( obj );
			}
		}
		
		public override void OnActionEnded			()
		{
			//No undo
		}
		
		public override void LoadFromMessage		(TutorialActionMessage message)
		{
			_gameObjectInfo = new TutorialActionGameObjectInfo(message);
			
			base.LoadFromMessage(message);
		}
		#endregion //ITutorialAction Implementation
	}
}
