/*
 * Implements the chain slot property: a board slot at x,y tagged with a list of region numbers,
 * which reports every other slot property type as blocked, refuses matches, falls, swaps,
 * reshuffles and special effects, and is removed once its region list is empty. UpdateRegions
 * shows the sorted region list on a child TextMesh. UpdateDirections compares this slot with its
 * four neighbours among all chains on the board. It keeps a chain edge piece on each side where
 * the neighbour is missing or lacks one of this slot's regions, so the edges outline each region.
 * PlayRemovalParticles plays a break effect at each edge piece still present.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using UnityEngine;
using System.Text;

namespace Belsavel.Game {
public class TileSlotPropertyChain : TileSlotProperty {
    public TileSlotPropertyChainMessage message;

    /// <summary>
    /// Board coordinates, with y - 1 treated as the slot above, so y grows downward. Neighbouring
    /// chains read these in UpdateDirections.
    /// </summary>
    public int x;
    public int y;
    /// <summary>
    /// Edge piece containers, one per side; null means no edge is drawn on that side.
    /// </summary>
    private GameObject _topChain;
    private GameObject _rightChain;
    private GameObject _leftChain;
    private GameObject _bottomChain;
    
    private TextMesh _regionText;
    /// <summary>
    /// Finds and caches the first TextMesh on this object or its children. If none exists it stays
    /// null and is looked up again on the next read.
    /// </summary>
    private TextMesh _RegionText {
        get {
            if(_regionText == null) {
                _regionText = GetComponentInChildren<TextMesh>();
            }
            return _regionText;
        }
    }

    /// <summary>
    /// No recipe amount is tied to a chain.
    /// </summary>
    public override RecipeAmountMessage RecipeAmountMessage {
        get {
            return null;
        }
    }

    private List<TileSlotPropertyType> _blockedTileSlotPropertyTypes;
    /// <summary>
    /// Built once and holds every TileSlotPropertyType value except Chain, so every other slot
    /// property type is reported as blocked.
    /// </summary>
    public override List<TileSlotPropertyType> BlockedTileSlotPropertyTypes {
        get {
            if(_blockedTileSlotPropertyTypes == null) {
                _blockedTileSlotPropertyTypes = new List<TileSlotPropertyType>();
                var types = System.Enum.GetValues(typeof(TileSlotPropertyType));
                foreach(TileSlotPropertyType t in types) {
                    switch(t) {
                        case TileSlotPropertyType.Chain: {
                            break;
                        }

                        default: {
                            _blockedTileSlotPropertyTypes.Add(t);
                            break;
                        }
                    }
                }
            }
            return _blockedTileSlotPropertyTypes;
        }
    }

    public override TileSlotPropertyType PropertyType {
        get {
            return TileSlotPropertyType.Chain;
        }
    }

    public override void SetupWithMessage(ProtobufMessage msg) {
        message = new TileSlotPropertyChainMessage((TileSlotPropertyChainMessage)msg);
    }

    public override ProtobufMessage MessageCopy() {
        return new TileSlotPropertyChainMessage(message);
    }

    public override bool UpdateWithMatch(TileSlot slot, MatchedTiles match) {
        return false;
    }

    /// <summary>
    /// Removal depends only on the region list becoming empty, since UpdateWithMatch always returns
    /// false.
    /// </summary>
    public override bool ShouldBeRemoved() {
        return message.regions.Count == 0;
    }

    /// <summary>
    /// Object.Destroy takes effect at the end of the frame, but the removal score update is
    /// triggered right away.
    /// </summary>
    public override void DestroyGameObject(bool isRecipe) {
        UnityEngine.Object.Destroy(gameObject);
        ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
    }

    /// <summary>
    /// This override and the ones below all return false, covering matches, adjacent matches,
    /// special swaps, special tiles, falling, swapping, reshuffling, and boss, pinata, splitter,
    /// spreadable, firework and end-game bonus targeting.
    /// </summary>
    public override bool TileAffectsAdjacentMatch(TileSlot adjacentMatchSlot) {
        return false;
    }

    public override bool TileAffectedByAdjacentMatch() {
        return false;
    }

    public override bool TileAffectedBySpecialSwapType(SpecialSwapType swapType) {
        return false;
    }

    public override bool TileAffectedBySpecialTileType(SpecialTileType specialTileType) {
        return false;
    }

    public override bool TileCanBeUpdatedWithMatch(TileSlot slot, MatchedTiles match) {
        return false;
    }

    public override bool TileCanFall(Tile tile) {
        return false;
    }

    public override bool TilesCanBeSwapped(Tile tile, Tile otherTile) {
        return false;
    }

    public override bool CanMatch() {
        return false;
    }

    public override bool TileReshufflable() {
        return false;
    }
    
    /// <summary>
    /// For top and bottom edges, horizontal break effects go half a unit above and below the centre
    /// of parent; for left and right edges, vertical ones go half a unit to each side. Sides
    /// without an edge piece get no effect.
    /// </summary>
    public override void PlayRemovalParticles(GameObject parent) {
        if(_topChain != null) {
            string chainAssetName = AssetRegistry.Instance.GetAssetName("CHAIN_BREAK_H");
            PrefabLoader.InstantiateOnObject(parent, chainAssetName, delegate(GameObject loadedObject) {
                loadedObject.transform.localPosition = new Vector3(0f, 0.5f, 0f);
            });
        }
        if(_bottomChain != null) {
            string chainAssetName = AssetRegistry.Instance.GetAssetName("CHAIN_BREAK_H");
            PrefabLoader.InstantiateOnObject(parent, chainAssetName, delegate(GameObject loadedObject) {
                loadedObject.transform.localPosition = new Vector3(0f, -0.5f, 0f);
            });
        }
        if(_leftChain != null) {
            string chainAssetName = AssetRegistry.Instance.GetAssetName("CHAIN_BREAK_V");
            PrefabLoader.InstantiateOnObject(parent, chainAssetName, delegate(GameObject loadedObject) {
                loadedObject.transform.localPosition = new Vector3(-0.5f, 0f, 0f);
            });
        }
        if(_rightChain != null) {
            string chainAssetName = AssetRegistry.Instance.GetAssetName("CHAIN_BREAK_V");
            PrefabLoader.InstantiateOnObject(parent, chainAssetName, delegate(GameObject loadedObject) {
                loadedObject.transform.localPosition = new Vector3(0.5f, 0f, 0f);
            });
        }                
    }
    
    public override bool CanBeTargetedByBoss() {
        return false;
    }
    
    public override bool TileTriggeredByEndGameBonus() {
        return false;
    }

    public override bool CanBeTargetedByPinata() {
        return false;
    }
    
    public override bool CanBeTargetedBySplitter() {
        return false;
    }
    
    public override bool CanBeTargetedBySpreadable() {
        return false;
    }
    
    public override bool PrioritizedForFirework() {
        return false;
    }
    
    /// <summary>
    /// Chains count toward no quest type.
    /// </summary>
    public override Tile.TileType TypeForQuestCounts() {
        return Tile.TileType.TileTypeNone;
    }

    /// <summary>
    /// Sorts message.regions in place before joining, so [3, 1] is shown as "1,3" and the stored
    /// order changes too; an empty list shows an empty string.
    /// </summary>
    public void UpdateRegions() {
        var builder = new StringBuilder();
        message.regions.Sort();
        for(var i = 0; i < message.regions.Count; i++) {
            builder.Append(message.regions[i]);
            if(i < message.regions.Count - 1) {
                builder.Append(",");
            }
        }
        _RegionText.text = builder.ToString();
    }
    
    /// <summary>
    /// Neighbours are found by their x and y and compared by their region lists, so these must
    /// already be set on every chain in chains.
    /// </summary>
    public void UpdateDirections(Dictionary<int, HashSet<TileSlotPropertyChain>> chains) {
        var directions = new List<ChainDirection>();
        
        TileSlotPropertyChain topChain = null;
        TileSlotPropertyChain bottomChain = null;
        TileSlotPropertyChain leftChain = null;
        TileSlotPropertyChain rightChain = null;
        
        // A true flag means an edge piece is wanted on that side; each starts true so that a side
        // with no neighbouring chain gets an edge.
        bool topRemove = true;
        bool bottomRemove = true;
        bool leftRemove = true;
        bool rightRemove = true;
        bool shouldStopNow = false;
        // Scans every chain on the board for the four neighbours and leaves both loops once all
        // four are found; if two chains share a neighbour position before that, the later one
        // decides.
        foreach(var kv in chains) {
            foreach(var chainPropertyOnBoard in kv.Value) {
                if(chainPropertyOnBoard.x == x && chainPropertyOnBoard.y == y - 1) {
                    topChain = chainPropertyOnBoard;
                    // The edge is dropped only when the neighbour holds every region this slot
                    // holds: with this slot on {1, 2}, a neighbour on {1, 2, 3} removes the edge,
                    // while one on {1} keeps it.
                    topRemove = !AdjacentChainContainsRegions(chainPropertyOnBoard);
                } else if(chainPropertyOnBoard.x == x && chainPropertyOnBoard.y == y + 1) {
                    bottomChain = chainPropertyOnBoard;
                    bottomRemove = !AdjacentChainContainsRegions(chainPropertyOnBoard);
                } else if(chainPropertyOnBoard.x == x - 1 && chainPropertyOnBoard.y == y) {
                    leftChain = chainPropertyOnBoard;
                    leftRemove = !AdjacentChainContainsRegions(chainPropertyOnBoard);
                } else if(chainPropertyOnBoard.x == x + 1 && chainPropertyOnBoard.y == y) {
                    rightChain = chainPropertyOnBoard;
                    rightRemove = !AdjacentChainContainsRegions(chainPropertyOnBoard);
                }
                shouldStopNow = (topChain != null && bottomChain != null && leftChain != null && rightChain != null);
                if(shouldStopNow) {
                    break;
                }
            }
            if(shouldStopNow) {
                break;
            }
        }
        
        // Each side either queues a missing edge for creation, keeps an existing one, or destroys
        // one that is no longer wanted; the queue order is top, right, left, bottom.
        if(topRemove) {
            if(_topChain == null) {
                directions.Add(ChainDirection.Top);
            }
        } else if(_topChain != null) {
            UnityEngine.Object.Destroy(_topChain);
            _topChain = null;
        }
        
        if(rightRemove) {
            if(_rightChain == null) {
                directions.Add(ChainDirection.Right);
            }
        } else if(_rightChain != null) {
            UnityEngine.Object.Destroy(_rightChain);
            _rightChain = null;
        }
        
        if(leftRemove) {
            if(_leftChain == null) {
                directions.Add(ChainDirection.Left);
            }
        } else if(_leftChain != null) {
            UnityEngine.Object.Destroy(_leftChain);
            _leftChain = null;
        }
        
        if(bottomRemove) {
            if(_bottomChain == null) {
                directions.Add(ChainDirection.Bottom);
            }
        } else if(_bottomChain != null) {
            UnityEngine.Object.Destroy(_bottomChain);
            _bottomChain = null;
        }
        
        foreach(ChainDirection dir in directions) {
            string directionAssetName = null;
            GameObject directionParent = null;
            // Each new edge is an empty container parented under this object with its local
            // transform kept, and the named prefab is loaded into it without a callback.
            switch(dir) {
                case ChainDirection.Top: {
                    directionAssetName = "chain_top";
                    _topChain = new GameObject();
                    _topChain.transform.SetParent(gameObject.transform, false);
                    directionParent = _topChain;
                    break;
                }
                
                case ChainDirection.Bottom: {
                    directionAssetName = "chain_bottom";
                    _bottomChain = new GameObject();
                    _bottomChain.transform.SetParent(gameObject.transform, false);
                    directionParent = _bottomChain;
                    break;
                }
                
                case ChainDirection.Left: {
                    directionAssetName = "chain_left";
                    _leftChain = new GameObject();
                    _leftChain.transform.SetParent(gameObject.transform, false);
                    directionParent = _leftChain;
                    break;
                }
                
                case ChainDirection.Right: {
                    directionAssetName = "chain_right";
                    _rightChain = new GameObject();
                    _rightChain.transform.SetParent(gameObject.transform, false);
                    directionParent = _rightChain;
                    break;
                }
            }
            PrefabLoader.InstantiateOnObject(directionParent, directionAssetName, null);
        }
    }
    
    /// <summary>
    /// True when every region of this slot appears in the neighbour's list; an empty region list on
    /// this slot is always counted as contained.
    /// </summary>
    private bool AdjacentChainContainsRegions(TileSlotPropertyChain adjacentChain) {
        foreach(var region in message.regions) {
            if(!adjacentChain.message.regions.Contains(region)) {
                return false;
            }
        }
        return true;
    }
}

}
