/*
 * Tutorial step that moves configured game objects onto a named layer while it runs and puts each
 * object's previous layer back when it ends. OnActionStarted rebuilds a per-object dictionary of
 * old layers, and OnActionEnded reads that dictionary back.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionSetGameObjectsLayer : TutorialAction
	{
		#region Private Variables

		private TutorialActionGameObjectInfo	_gameObjectInfo;
		private Dictionary<GameObject, int>		_previousLayerMap;

		#endregion //Private Variables

		#region Construction

		public TutorialActionSetGameObjectsLayer()
		{

		}

		#endregion //Construction

		#region ITutorialAction Implementation
		
		public override void OnActionStarted()
		{
			// The map is recreated on every start, so OnActionEnded must not run before
			// OnActionStarted or the map is null.
			_previousLayerMap = new Dictionary<GameObject, int>();

			// Only the first layer name is used. If it is null or empty the map stays empty, and
			// ending the step changes nothing.
			var layerName = _gameObjectInfo.layerNames.GetFirst();
			if( string.IsNullOrEmpty(layerName) )
				return;

			// Only the root object's own layer is stored before the recursive set, so children are
			// restored to the root's old layer. An object listed twice makes Dictionary.Add throw.
			foreach( var go in _gameObjectInfo.GetObjectList() )
			{
				if( go == null )
					continue;

				//Remember the old layer and set the new one
				_previousLayerMap.Add(go, go.layer);
				
				// LayerMask.NameToLayer returns -1 for a name that is not a defined layer.
				var layer = LayerMask.NameToLayer(layerName);
				go.SetLayerRecursively(layer, null);
			}
		}
		
		public override void OnActionEnded()
		{
			//Revert to the old layer.

			foreach( var go in _previousLayerMap.Keys )
			{
				// Skips entries whose objects were destroyed during the step.
				if( go == null )
					continue;

				var layer = _previousLayerMap[go];
				go.SetLayerRecursively(layer, null);
			}
		}
		
		public override void LoadFromMessage(TutorialActionMessage message)
		{
			_gameObjectInfo = new TutorialActionGameObjectInfo(message);
			
			base.LoadFromMessage(message);
		}
		
		#endregion //ITutorialAction Implementation
	}
}
