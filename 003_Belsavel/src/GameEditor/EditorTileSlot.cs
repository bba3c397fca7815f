/*
 * Shows an editor tile slot's type and its don't-fill and don't-spread flags as named child
 * objects made from prefabs in Resources. The prefabs are loaded on first access and cached in
 * static fields that every slot shares. Each setter finds and destroys the old marker child by
 * name before adding a new one, so the names given to new children must match the names that Find
 * looks up. The reset methods clear the slot's properties, tile and markers.
 */
using System;
using System.Collections.Generic;
using Belsavel.Game;
using Belsavel.Core.Utils;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.GameEditor
{
public class EditorTileSlot : TileSlot {
	private static readonly string _dontFillName = "DontFill";
	public static Transform DontFillPrefab { 
		get {
			if (_dontFillPrefab == null) {
				_dontFillPrefab = Resources.Load<Transform>("LevelEditor/SlotPrefabs/DontFill");
			}
			return _dontFillPrefab;
		}
	}
	private static Transform _dontFillPrefab;
	private static readonly string _dontSpreadName = "DontSpread";
	public static Transform DontSpreadPrefab {
		get {
			if (_dontSpreadPrefab == null) {
				_dontSpreadPrefab = Resources.Load<Transform>("LevelEditor/SlotPrefabs/DontSpread");
			}
			return _dontSpreadPrefab;
		}
	}
	private static Transform _dontSpreadPrefab;

	[SerializeField]
	private bool _dontFill;

	[SerializeField]
	private bool _dontSpread;

	private static readonly string _blockedName = "Blocked";
	private static readonly string _holeName = "Hole";
	private static readonly string _spawnName = "Spawn";
	private static readonly string _gopherName = "GopherEditor";
	/// <summary>
	/// The dictionary has entries for four types only. Any other type, such as Normal, has no
	/// entry, so TryGetValue leaves prefab null and the setter adds no marker.
	/// </summary>
	public static Dictionary<TileSlot.Type, Transform> TypeToPrefabDictionary {
		get {
			if (_typeToPrefabDictionary == null) {
				_typeToPrefabDictionary = new Dictionary<TileSlot.Type, Transform>();
				_typeToPrefabDictionary.Add(TileSlot.Type.Blocked, Resources.Load<Transform>("LevelEditor/SlotPrefabs/Blocked"));
				_typeToPrefabDictionary.Add(TileSlot.Type.Hole, Resources.Load<Transform>("LevelEditor/SlotPrefabs/Hole"));
				_typeToPrefabDictionary.Add(TileSlot.Type.Spawn, Resources.Load<Transform>("LevelEditor/SlotPrefabs/Spawn"));
				_typeToPrefabDictionary.Add(TileSlot.Type.Gopher, Resources.Load<Transform>("LevelEditor/SlotPrefabs/GopherEditor"));
			}
			return _typeToPrefabDictionary;
		}
	}
	private static Dictionary<TileSlot.Type, Transform> _typeToPrefabDictionary;

	public override TileSlot.Type SlotType {
		get {
			return _slotType;
		}
		set {
			if (_slotType == value) {
				return;
			}
			_slotType = value;
			// Removing all four type markers first keeps at most one type marker on the slot.
			// These names must match the names assigned in the switch below, or old markers would
			// pile up.
			foreach (string childName in new[] { _blockedName, _holeName, _spawnName, _gopherName }) {
				Transform child = this.transform.Find(childName);
				if (child != null) {
					Destroy(child.gameObject);
				}
			}
			Transform prefab;
			TypeToPrefabDictionary.TryGetValue(_slotType, out prefab);
			if (prefab != null) {
				Transform typePrefab = Instantiate(prefab);
				switch (_slotType) {
				case TileSlot.Type.Blocked:
					typePrefab.name = _blockedName;
				break;
				case TileSlot.Type.Hole:
					typePrefab.name = _holeName;
					break;
				case TileSlot.Type.Spawn:
					typePrefab.name = _spawnName;
					break;
				case TileSlot.Type.Gopher:
					typePrefab.name = _gopherName;
					break;
				}
				typePrefab.SetParent(this.transform, false);
			}
		}
	}

	public bool DontFill {
		get { return _dontFill; }
		set {
			if (_dontFill == value) {
				return;
			}
			_dontFill = value;
			if (_dontFill) {
				// Setting the type to Normal removes the type marker and adds none, because Normal
				// has no prefab. A don't-fill slot also gives up its tile, so it ends up empty
				// apart from the DontFill marker.
				SlotType = TileSlot.Type.Normal; // Remove anything else!
				if (HasTile()) {
					TileObject.tileBehaviour.DestroyOrAddToObjectPool();
					TileObject = null;
				}

				if (DontFillPrefab != null) {
					var spread = Instantiate(DontFillPrefab);
					spread.name = _dontFillName;
					spread.SetParent(transform, false);
				}
			}
			else {
				var dontX = this.transform.Find(_dontFillName);
				if(dontX != null) {
					Destroy(dontX.gameObject);
				}
			}
		}
	}

	public override bool DontSpread {
		get { return _dontSpread; }
		set {
			if (_dontSpread == value) {
				return;
			}
			_dontSpread = value;
			// Unlike DontFill, turning this on leaves the slot's tile in place.
			if (_dontSpread) {
				SlotType = TileSlot.Type.Normal; // Remove anything else!

				if (DontSpreadPrefab != null) {
					var spread = Instantiate(DontSpreadPrefab);
					spread.name = _dontSpreadName;
					spread.SetParent(transform, false);
				}
			}
			else {
				var dontX = this.transform.Find(_dontSpreadName);
				if(dontX != null) {
					Destroy(dontX.gameObject);
				}
			}
		}
	}

	/// <summary>
	/// The steps run in this order: properties are destroyed first, then every child object, then
	/// the type, tile and flags are set back to their defaults through the setters.
	/// </summary>
	public void EditorReset (IPuzzleBoard board) {
		DestroyProperties(board);
		int count = transform.childCount;
		for (int i = count-1; i >= 0; i--) {
			Destroy(transform.GetChild(i).gameObject);
		}
		SlotType = Type.Normal;
		if (HasTile()) {
			TileObject.tileBehaviour.DestroyOrAddToObjectPool(); 
			TileObject = null;
		}
		DontFill = false;
		DontSpread = false;
	}

	public void ResetTileSlotByOverwrite() {
		// Gopher slots keep their type when overwritten, and the don't-spread flag is left as it
		// was. Only the don't-fill flag and the tile are cleared.
		if (SlotType != Type.Normal && SlotType != Type.Gopher) {
			SlotType = Type.Normal;
		}
		DontFill = false;
		if (HasTile()) {
			TileObject.tileBehaviour.DestroyOrAddToObjectPool(); 
			TileObject = null;
		}
	}

	public void DestroySlotChildren() {
		string[] childNames = { _blockedName, _holeName, _spawnName, _gopherName, _dontFillName, _dontSpreadName };
		foreach (string childName in childNames) {
			Transform child = this.transform.Find(childName);
			if (child != null) {
				Destroy(child.gameObject);
			}
		}
	}

	public void DestroyProperties(IPuzzleBoard board) {
		// The keys are copied into a list first, because removing entries from properties while
		// looping over it directly would break the enumeration.
		var dyingProperties = new List<TileSlotPropertyType>();
		foreach (var entry in properties) {
			dyingProperties.Add(entry.Key);
		}
		foreach (var dying in dyingProperties) {
			var prop = properties[dying];
			Destroy(prop.gameObject);
			properties.Remove(dying);
		}
	}
}
}
