/*
 * Creates editor tile slots as new GameObjects, each tagged Slot, given a trigger box collider and
 * an EditorTileSlot, placed at a world position and parented under the scene object named Slots.
 * That parent is looked up lazily on the first MakeTileSlot call, so SetActive and Clear do
 * nothing before then.
 */
using System;
using UnityEngine;
using Belsavel.Game;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor
{
	public class EditorTileSlotFactory : ITileSlotFactory
	{
		private Transform _slotParent;
		private Transform SlotParent{
			get{
				// The scene search runs only while the cache is empty, and its result is reused
				// afterwards.
				if(_slotParent == null)
				{
					_slotParent = GameObject.Find("Slots").transform;
				}

				return _slotParent;
			}
		}

		public EditorTileSlotFactory()
		{

		}

		public Belsavel.Puzzle.ITileSlot MakeTileSlot(UnityEngine.Vector3 worldPosition, int x, int y)
		{
			GameObject tileSlotObject = new GameObject("TileSlot ("+x+","+y+")");
			tileSlotObject.tag = "Slot";
			tileSlotObject.AddComponent<BoxCollider>();
			tileSlotObject.AddComponent<EditorTileSlot>();
			tileSlotObject.transform.position = worldPosition;
			BoxCollider collider = tileSlotObject.GetComponent<BoxCollider>();
			collider.isTrigger = true;
			TileSlot slot = tileSlotObject.GetComponent<TileSlot>();
			slot.X = x;
			slot.Y = y;
			tileSlotObject.transform.SetParent(SlotParent);

			return slot as Belsavel.Puzzle.ITileSlot;
		}

		public void SetActive(Boolean value)
		{
			if(_slotParent != null)
			{
				_slotParent.gameObject.SetActive(value);
			}
		}

		public void Clear()
		{
			if(_slotParent == null)
			{
				return;
			}

			// Unity defers Destroy until the end of the frame, so the children being walked here
			// stay in place during the loop.
			foreach(Transform t in _slotParent)
			{
				Belsavel.Game.TileSlot slot = t.gameObject.GetComponent<TileSlot>();
				slot.Reset();
				GameObject.Destroy(t.gameObject);
			}
		}
	}
}
