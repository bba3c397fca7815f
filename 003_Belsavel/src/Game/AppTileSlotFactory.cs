/*
 * Creates the GameObjects for board slots under the scene object named Slots. It takes one from
 * the object pool when the pool supplies it and otherwise instantiates the TileSlot prefab from
 * Resources. It then stores the grid coordinates on the slot and names the slot after them.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class AppTileSlotFactory  : Belsavel.Puzzle.ITileSlotFactory
	{
		private Transform _slotParent;	// use the property
		
		/// <summary>
		/// Static, so the prefab is loaded once and shared by every factory.
		/// </summary>
		private static Transform _tileSlotPrefab;

		public static string PREFAB_NAME = "Prefabs/TileSlot";
		
        public AppTileSlotFactory()
        {
        }		
		
		private Transform SlotParent {
			get {
				// Found by name on first use and cached. SetActive and Clear read the field
				// directly, so they do nothing until a slot has been made.
				if (_slotParent == null) {
					_slotParent = GameObject.Find("Slots").transform;
				}
				return _slotParent;
			}
		}
		
		private static Transform TileSlotPrefab {
			get {
				if (_tileSlotPrefab == null) {
					_tileSlotPrefab = Resources.Load(PREFAB_NAME, typeof(Transform)) as Transform; 
				}
				return _tileSlotPrefab;
			}
		}

		public Belsavel.Puzzle.ITileSlot MakeTileSlot(Vector3 worldPosition, int x, int y)
		{
			Transform tileSlotTransform = null;			
			GameObject tileSlotGameObject = ObjectPool.Instance.InstantiateOnObject(SlotParent.gameObject, PREFAB_NAME);
			if (tileSlotGameObject == null)
			{
				// A pooled object is created on the parent already, but a fresh instance must be
				// parented here.
				tileSlotTransform = GameObject.Instantiate(TileSlotPrefab, worldPosition, Quaternion.identity) as Transform;
				tileSlotTransform.SetParent(SlotParent);
			}
			else
			{
				tileSlotTransform = tileSlotGameObject.transform;
				tileSlotTransform.transform.position = worldPosition;
			}
			TileSlot slot = tileSlotTransform.gameObject.GetComponent<TileSlot>();
			slot.X = x;
			slot.Y = y;
			slot.name = "TileSlot (" + slot.X + "," + slot.Y + ")";
			return slot;
		}
		
		public void SetActive(bool value)
		{
			if (_slotParent != null)
			{
				_slotParent.gameObject.SetActive(value);
			}
		}

		public void Clear()
		{
			if (_slotParent != null)
			{
				foreach (Transform s in _slotParent)
				{
					TileSlot slot = s.gameObject.GetComponent<TileSlot>();
					// Each slot is reset before its object is destroyed. Unity defers Destroy
					// until the end of the frame, so the loop still visits every child.
					slot.Reset();
					GameObject.Destroy(s.gameObject);
				}
			}
		}
	}
}
