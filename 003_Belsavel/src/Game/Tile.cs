/*
 * Models one board piece: its grid coordinates, its movement state and the property objects that
 * decide how it behaves. Behaviour queries combine a single primary property with a per-type
 * dictionary of secondary properties: permission checks need every property to agree, while
 * "affected by" checks need any one. Match resolution flows from UpdateWithMatches through
 * UpdatePropertyWithMatch to RemoveProperties, guarded by per-cascade flags that ResetDamageCount
 * clears. Once SetupTileObject has created the Unity TileBehaviour, property and state changes
 * keep that object in step.
 */
namespace Belsavel.Game
{
    using UnityEngine;
    using System.Collections.Generic;
    using System;

    [Serializable]
    public class Tile : Belsavel.Puzzle.ITile
    {
        public int SlotX { get; set; }
        public int SlotY { get; set; }
        /// <summary>
        /// Set by AssignSlot to the slot's world position; ReachedDestinationAtNextFrame compares
        /// the tile's height against its y.
        /// </summary>
        public Vector3 destination;

        /// <summary>
        /// Color1 is 1 and the following members count up implicitly to Color6 = 6; None = 0 is
        /// what TileColor reports for primaries without a color.
        /// </summary>
        public enum Color
        {
            None = 0,
            Color1 = 1,
            Color2,
            Color3,
            Color4,
            Color5,
            Color6
        }

        /// <summary>
        /// Only Idle, Falling, Swapping, Shuffling, ConveyorBelt and Touched get their own step in
        /// the TileState setter. Hint and Bouncing get only the scale reset and activation refresh
        /// that every change gets, and ReachedDestinationAtNextFrame treats Bouncing as already
        /// arrived.
        /// </summary>
        public enum State
        {
            Idle = 0,
            Hint, // Hint is only used by level editor
            Falling,
            Swapping,
            Shuffling,
            ConveyorBelt,
            Bouncing,
            Touched,
        }

        // Don't change this TileType without a good reason - this is directly tied to XML files!
        public enum TileType
        {
            /// <summary>
            /// Each range has Min/Max aliases sharing values with its first and last members, so a
            /// range test is value &gt;= Min &amp;&amp; value &lt;= Max. For example,
            /// TileTypeDoomMin and TileTypeDoomAny are both 13, and TileTypeDoomMax equals
            /// TileTypeDoomPurple at 19.
            /// </summary>
            TileTypeNone = 0,
            TileTypeMin = 0,

            /// <summary>
            /// The six color members hold 1 to 6, the same numbers as Color1 to Color6.
            /// </summary>
            TileTypeColorMin = 1,
            TileTypeRed = 1,
            TileTypeYellow = 2,
            TileTypeBlue = 3,
            TileTypeOrange = 4,
            TileTypeGreen = 5,
            TileTypePurple = 6,
            TileTypeColorMax = 6,

            TileTypeBreakable = 7,
            TileTypeBreakableMining = 8,
            TileTypeBreakableMiningWithRecipe = 9,
            TileTypeAlarm = 10,
            TileTypeFallingObstacle = 11,
            TileTypeBreakableSpillable = 12,

            TileTypeDoomAny = 13,
            TileTypeDoomMin = 13,
            TileTypeDoomRed = 14,
            TileTypeDoomYellow = 15,
            TileTypeDoomBlue = 16,
            TileTypeDoomOrange = 17,
            TileTypeDoomGreen = 18,
            TileTypeDoomPurple = 19,
            TileTypeDoomMax = 19,

            TileTypeHoney = 20,
            TileTypeFallingRecipe = 21,
            TileTypeGopher = 22,

            TileTypeBreakableVortexMin = 23,
            TileTypeBreakableVortexRed = 23,
            TileTypeBreakableVortexYellow = 24,
            TileTypeBreakableVortexBlue = 25,
            TileTypeBreakableVortexOrange = 26,
            TileTypeBreakableVortexGreen = 27,
            TileTypeBreakableVortexPurple = 28,
            TileTypeBreakableVortexHoney = 29,
            TileTypeBreakableVortexSpreader = 30,
            TileTypeBreakableVortexMax = 30,

            /// <summary>
            /// The morph range 100 to 107 contains its own color subrange 101 to 106;
            /// TileTypeMorphMax (107) is TileTypeMorphColorless, not the last color.
            /// </summary>
            TileTypeMorphMin = 100,

            TileTypeMorphColorMin = 101,
            TileTypeMorphRed = 101,
            TileTypeMorphYellow = 102,
            TileTypeMorphBlue = 103,
            TileTypeMorphOrange = 104,
            TileTypeMorphGreen = 105,
            TileTypeMorphPurple = 106,
            TileTypeMorphColorMax = 106,

            TileTypeMorphColorless = 107,

            TileTypeMorphMax = 107,

            TileTypeSpreader = 108,
            TileTypeSuperLayeredBreakable = 109,
            TileTypeSuperBreakableMining = 110,
            TileTypeSuperBreakableMiningRecipe = 111,

            TileTypeGopherBreakable = 112,

            /// <summary>
            /// TileTypeMax is 112, so the quest values from 1000 and the editor values from 8000
            /// fall outside a TileTypeMin..TileTypeMax check.
            /// </summary>
            TileTypeMax = 112,

            TileTypeQuestMin = 1000,
            TileType4InRow = 1001, // two or more in a row, just 4 needed for quest
            TileType4InColumn = 1002, // two or more in a column, just 4 needed for quest
            TileType4InSquare = 1003, // only in squares
            TileType5InCross = 1004, // 3InRow and 3InColumn match to form a cross, just 5 needed for quest
            TileType5InRow = 1005, // Straight line
            TileTypeQuestWall = 1006,

            // Level editor-only types
            TileTypeLevelEditorBase = 8000,

            /// <summary>
            /// Editor members are the base plus an offset whose tens digit is shared within each
            /// group of names, e.g. TileTypeLevelEditor4RowType3 = 8000 + 13 = 8013.
            /// </summary>
            TileTypeLevelEditor4RowAny = TileTypeLevelEditorBase + 10,
            TileTypeLevelEditor4RowType1 = TileTypeLevelEditorBase + 11,
            TileTypeLevelEditor4RowType2 = TileTypeLevelEditorBase + 12,
            TileTypeLevelEditor4RowType3 = TileTypeLevelEditorBase + 13,
            TileTypeLevelEditor4RowType4 = TileTypeLevelEditorBase + 14,
            TileTypeLevelEditor4RowType5 = TileTypeLevelEditorBase + 15,
            TileTypeLevelEditor4RowType6 = TileTypeLevelEditorBase + 16,

            TileTypeLevelEditor4ColumnAny = TileTypeLevelEditorBase + 20,
            TileTypeLevelEditor4ColumnType1 = TileTypeLevelEditorBase + 21,
            TileTypeLevelEditor4ColumnType2 = TileTypeLevelEditorBase + 22,
            TileTypeLevelEditor4ColumnType3 = TileTypeLevelEditorBase + 23,
            TileTypeLevelEditor4ColumnType4 = TileTypeLevelEditorBase + 24,
            TileTypeLevelEditor4ColumnType5 = TileTypeLevelEditorBase + 25,
            TileTypeLevelEditor4ColumnType6 = TileTypeLevelEditorBase + 26,

            TileTypeLevelEditor4SquareAny = TileTypeLevelEditorBase + 30,
            TileTypeLevelEditor4SquareType1 = TileTypeLevelEditorBase + 31,
            TileTypeLevelEditor4SquareType2 = TileTypeLevelEditorBase + 32,
            TileTypeLevelEditor4SquareType3 = TileTypeLevelEditorBase + 33,
            TileTypeLevelEditor4SquareType4 = TileTypeLevelEditorBase + 34,
            TileTypeLevelEditor4SquareType5 = TileTypeLevelEditorBase + 35,
            TileTypeLevelEditor4SquareType6 = TileTypeLevelEditorBase + 36,

            TileTypeLevelEditor5CrossAny = TileTypeLevelEditorBase + 40,
            TileTypeLevelEditor5CrossType1 = TileTypeLevelEditorBase + 41,
            TileTypeLevelEditor5CrossType2 = TileTypeLevelEditorBase + 42,
            TileTypeLevelEditor5CrossType3 = TileTypeLevelEditorBase + 43,
            TileTypeLevelEditor5CrossType4 = TileTypeLevelEditorBase + 44,
            TileTypeLevelEditor5CrossType5 = TileTypeLevelEditorBase + 45,
            TileTypeLevelEditor5CrossType6 = TileTypeLevelEditorBase + 46,

            TileTypeLevelEditor5Row = TileTypeLevelEditorBase + 50,
        };

        /// <summary>
        /// Backing for PrimaryProperty; most members dereference it without a null check, so a tile
        /// needs one before those members are used.
        /// </summary>
        private ITilePrimaryProperty _primaryProperty;
        /// <summary>
        /// Set once the primary property takes a direct-match layer in the current cascade; further
        /// direct layers are blocked until ResetDamageCount clears it.
        /// </summary>
        private bool _primaryPropertyDirectMatchedThisCascade;
        /// <summary>
        /// Set by UpdatePropertiesWithAdjacentMatch after the primary property takes its one
        /// adjacent update of the cascade; also read by CanRemoveLayerFromAdjacentMatch and
        /// UpdatePropertyWithMatch.
        /// </summary>
        private bool _primaryPropertyAdjacentMatchedThisCascade;
        /// <summary>
        /// Keyed by property type, so a tile holds at most one secondary property of each type;
        /// RemoveProperties drops entries once they report CanBeRemoved.
        /// </summary>
        public Dictionary<TileSecondaryPropertyType, ITileSecondaryProperty> secondaryProperties = new Dictionary<TileSecondaryPropertyType, ITileSecondaryProperty>();
        private Dictionary<TileSecondaryPropertyType, int> _secondaryPropertyDamage = new Dictionary<TileSecondaryPropertyType, int>();

        public Tile.Color AdjacentMatchColor { get; set; }

        /// <summary>
        /// Reads the color from whichever message the primary property carries, and Special asks
        /// the property itself. Any other PropertyType() value, such as FallingObstacle, gives
        /// None. The casts assume PropertyType() matches the property's concrete class.
        /// </summary>
        public Tile.Color TileColor
        {
            get
            {
                switch (PrimaryProperty.PropertyType())
                {
                    case TilePrimaryPropertyType.Colored:
                        {
                            TilePrimaryPropertyColored coloredProperty = PrimaryPropertyForType<TilePrimaryPropertyColored>();
                            return coloredProperty.message.color;
                        }
                    case TilePrimaryPropertyType.Breakable:
                        {
                            TilePrimaryPropertyBreakable breakableProperty = PrimaryPropertyForType<TilePrimaryPropertyBreakable>();
                            return breakableProperty.message.color;
                        }
                    case TilePrimaryPropertyType.Special:
                        {
                            TilePrimaryPropertySpecial specialProperty = PrimaryPropertyForType<TilePrimaryPropertySpecial>();
                            return specialProperty.TileColor();
                        }
                    default:
                        {
                            return Color.None;
                        }
                }
            }
        }

        public ITilePrimaryProperty PrimaryProperty
        {
            get
            {
                return _primaryProperty;
            }
            // Re-assigning the same reference does nothing. Before SetupTileObject has created
            // tileBehaviour, the setter only stores the value; afterwards it calls SetupGameObject
            // on the new property, passing it the previous one.
            set
            {
                if (_primaryProperty == value)
                {
                    return;
                }
                ITilePrimaryProperty oldProperty = _primaryProperty;
                _primaryProperty = value;

                if (tileBehaviour == null)
                {
                    return;
                }

                _primaryProperty.SetupGameObject(this, oldProperty);
            }
        }

        [SerializeField]
        private Tile.State _state;
        public Tile.State TileState
        {
            get
            {
                return _state;
            }
            // Every real change resets the scale to 1, which also undoes ShowSelected's 1.25
            // enlargement. It then runs the per-state step and finally recomputes activation,
            // passing the resulting enabled flag to the primary property. EndFall fires only on a
            // Falling-to-Idle change, pairing it with the StartFall called on entering Falling.
            set
            {
                if (_state == value)
                {
                    return;
                }
                Tile.State oldState = _state;
                _state = value;

                if (tileBehaviour != null)
                {
                    tileBehaviour.transform.localScale = Vector3.one;
                }

                switch (_state)
                {
                    case Tile.State.Idle:
                        {
                            if (oldState == Tile.State.Falling)
                            {
                                PrimaryProperty.EndFall();
                            }
                            break;
                        }

                    case Tile.State.Falling:
                        {
                            PrimaryProperty.StartFall();
                            break;
                        }

                    // Swapping, Shuffling, ConveyorBelt and Touched set fixed speeds of 6, 7, 3
                    // and 2. Falling and Idle leave speed as it is, so falling motion starts from
                    // whatever value the caller or ResetSpeed left.
                    case Tile.State.Swapping:
                        {
                            speed = 6;
                            break;
                        }

                    case Tile.State.Shuffling:
                        {
                            speed = 7;
                            break;
                        }

                    case Tile.State.ConveyorBelt:
                        {
                            speed = 3;
                            break;
                        }

                    case Tile.State.Touched:
                        {
                            speed = 2;
                            break;
                        }
                }

                // Runs after the switch so activation sees the new state; it is skipped before
                // SetupTileObject.
                if (tileBehaviour != null)
                {
                    tileBehaviour.ResetActivationBasedOnState();
                    if (_primaryProperty != null)
                    {
                        _primaryProperty.TileActivationDidChange(tileBehaviour.enabled);
                    }
                }
            }
        }

        /// <summary>
        /// Current velocity; ReachedDestinationAtNextFrame adds GRAVITY * deltaTime on each
        /// prediction, so negative values mean moving down.
        /// </summary>
        public float speed;
        public static float TILE_DIAGONAL_ENTRANCE_VELOCITY_SHARE_RATIO = 0.4f; // when a tile falls into an empty slot, this speed share rate will be applied to its diagonal entrance
        public static float TILE_ENTRANCE_VELOCITY_SHARE_RATIO = 0.7f; // when a tile falls into an empty slot, this speed share rate will be applied to its entrance
        public static float BOUNCE = 0.25f; // Factor to reduce landing velocity by when falling tiles finish falling
        public static float GRAVITY = -25f; // Gravity factor when falling down
        public TileBehaviour tileBehaviour;
        public float landingTime;
        public string landingParticle;

        private GameObject _touchParticle;

        /// <summary>
        /// Falls back to the default board sound name when the primary property gives a null or
        /// empty name.
        /// </summary>
        public string LandingSound
        {
            get
            {
                return string.IsNullOrEmpty(_primaryProperty.LandingSFXName) ? "sfx_board_piece_fall.wav" : _primaryProperty.LandingSFXName;
            }
        }

        public List<ParticleDescriptor> RemovalParticles
        {
            get
            {
                return PrimaryProperty.RemovalParticles;
            }
        }

        /// <summary>
        /// Builds a fresh "Tile" GameObject with a TileBehaviour and clears any TileBehaviour
        /// objects already under the slot. It then parents the new object to the slot and lets the
        /// primary property, then each secondary, set up its visuals with no previous property. The
        /// new object is parented only after the search, so the cleanup can't catch it. Unity
        /// defers Destroy, so the old objects still exist for the rest of the frame.
        /// </summary>
        public void SetupTileObject(Vector3 position, TileSlot slot, bool createTileSpecificGameObject)
        {
            GameObject tileObject = new GameObject("Tile");
            tileObject.AddComponent<TileBehaviour>();

            // Remove any existing children tile behaviours before accepting the new one.
            TileBehaviour[] tileBehaviours = slot.gameObject.GetComponentsInChildren<TileBehaviour>();
            foreach (TileBehaviour t in tileBehaviours)
            {
                UnityEngine.Object.Destroy(t.gameObject);
            }

            if (tileObject != null)
            {
                // With worldPositionStays false the local values are kept, and the world position
                // is set explicitly right after.
                tileObject.transform.SetParent(slot.gameObject.transform, false);
            }

            tileBehaviour = tileObject.GetComponent<TileBehaviour>();
            tileBehaviour.transform.position = position;
            tileBehaviour.tile = this;

            PrimaryProperty.SetupGameObject(this, null);

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    s.SetupGameObject(this, null);
                }
            }
        }

        /// <summary>
        /// Starts a new cascade by clearing both primary layer flags and the per-type secondary
        /// damage map. A layered primary can then take one direct hit and one adjacent hit again;
        /// without this call, both CanRemoveLayerFrom checks stay false after the first hits.
        /// </summary>
        public void ResetDamageCount()
        {
            _primaryPropertyDirectMatchedThisCascade = false;
            _primaryPropertyAdjacentMatchedThisCascade = false;
            _secondaryPropertyDamage.Clear();
        }

        /// <summary>
        /// All-of check: the primary and every secondary property must allow falling, and with no
        /// secondaries the primary decides alone. CanMatchWith, CanBeSwapped, Reshufflable and
        /// CanBeRemoved follow the same rule.
        /// </summary>
        public bool CanFall()
        {
            if (!PrimaryProperty.CanFall())
            {
                return false;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (!s.CanFall())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool IsIdle()
        {
            return (TileState == Tile.State.Idle);
        }

        public bool IsFalling()
        {
            return (TileState == Tile.State.Falling);
        }

        public void MakeFall()
        {
            TileState = Tile.State.Falling;
        }

        /// <summary>
        /// Links both ways: the slot points at this tile, and the tile records the slot's
        /// coordinates and its world position as the fall target. The previous slot's TileObject is
        /// not touched here.
        /// </summary>
        public void AssignSlot(TileSlot slot)
        {
            slot.TileObject = this;
            destination = slot.WorldPosition();
            SlotX = slot.X;
            SlotY = slot.Y;
        }

        /// <summary>
        /// Predicts one frame ahead with the current deltaTime: next speed = speed + GRAVITY * dt,
        /// then next y = y + next speed * dt. For example, speed -5 and dt 0.02 give -5.5 and y -
        /// 0.11, so a tile 0.1 above its destination reports true. Bouncing tiles count as arrived,
        /// and every other state needs tileBehaviour.
        /// </summary>
        public bool ReachedDestinationAtNextFrame()
        {
            if (TileState == Tile.State.Bouncing)
            {
                return true;
            }
            float deltaTime = Time.deltaTime;
            float speedAtNextFrame = speed + Tile.GRAVITY * deltaTime;
            return (tileBehaviour.transform.position.y + speedAtNextFrame * deltaTime) <= destination.y;
        }

        public void ResetSpeed()
        {
            speed = 0f;
        }

        public bool CanMatchWith(Tile tile)
        {
            // A null tile is rejected before any property is asked.
            if (tile == null)
            {
                return false;
            }

            if (!PrimaryProperty.CanMatchWith(tile))
            {
                return false;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (!s.CanMatchWith(tile))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool CanBeSwapped()
        {
            if (!PrimaryProperty.CanBeSwapped())
            {
                return false;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (!s.CanBeSwapped())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Any-of check: true as soon as the primary or any one secondary is affected.
        /// AffectedBySpecialSwapType and AffectedByAdjacentMatch follow the same rule.
        /// </summary>
        public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
        {
            if (PrimaryProperty.AffectedBySpecialTileType(specialTileType))
            {
                return true;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (s.AffectedBySpecialTileType(specialTileType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType)
        {
            if (PrimaryProperty.AffectedBySpecialSwapType(specialSwapType))
            {
                return true;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (s.AffectedBySpecialSwapType(specialSwapType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool Reshufflable()
        {
            if (!PrimaryProperty.Reshufflable())
            {
                return false;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (!s.Reshufflable())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool AffectedByAdjacentMatch()
        {
            if (PrimaryProperty.AffectedByAdjacentMatch())
            {
                return true;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (s.AffectedByAdjacentMatch())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool CanBeRemoved()
        {
            if (!PrimaryProperty.CanBeRemoved())
            {
                return false;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty s in secondaryProperties.Values)
                {
                    if (!s.CanBeRemoved())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Static scratch list shared by all tiles. RemoveProperties uses it so the dictionary
        /// isn't changed while being enumerated, and clears it at the end of each call, so calls
        /// must not overlap.
        /// </summary>
        private static List<TileSecondaryPropertyType> _tempListTypesToRemove = new List<TileSecondaryPropertyType>();
        /// <summary>
        /// Returns the primary property's list as it is; secondary properties add nothing.
        /// </summary>
        public List<Tile.TileType> TypesForQuestCounts()
        {
            List<Tile.TileType> tileTypes = PrimaryProperty.TypesForQuestCounts();
            return tileTypes;
        }

        public bool HasFallingObstaclePropertyType()
        {
            return PrimaryProperty.PropertyType() == TilePrimaryPropertyType.FallingObstacle;
        }

        /// <summary>
        /// Plain cast of the primary property, so it throws InvalidCastException when T doesn't
        /// match its class; check PropertyType() first, as TileColor does.
        /// </summary>
        public T PrimaryPropertyForType<T>() where T : ITilePrimaryProperty
        {
            return (T)PrimaryProperty;
        }

        /// <summary>
        /// True when the primary property is layered and hasn't taken a direct-match layer this
        /// cascade; the adjacent variant below checks the adjacent flag instead.
        /// </summary>
        public bool CanRemoveLayerFromDirectMatch()
        {
            return PrimaryProperty.FulfillsRecipeByLayer() && !_primaryPropertyDirectMatchedThisCascade;
        }

        public bool CanRemoveLayerFromAdjacentMatch()
        {
            return PrimaryProperty.FulfillsRecipeByLayer() && !_primaryPropertyAdjacentMatchedThisCascade;
        }

        /// <summary>
        /// Applies the match list to the primary property, then to each secondary. It keeps the
        /// match with the smallest RemovalDelay among those after which the whole tile could be
        /// removed; ties keep the earlier match because the test is strictly greater. For example,
        /// a primary candidate at 0.3 and a secondary at 0.1 give the 0.1 match. Secondaries that
        /// now report CanBeRemoved are then destroyed and dropped, and the result is null if no
        /// match left the tile removable.
        /// </summary>
        public MatchedTiles UpdateWithMatches(AppBoardController boardController, List<MatchedTiles> matches)
        {
            MatchedTiles propertyRemovalWithLeastDelay = UpdatePropertyWithMatch<TilePrimaryPropertyType>(PrimaryProperty, matches);

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty validSecondaryProperty in secondaryProperties.Values)
                {
                    MatchedTiles secondaryPropertyRemovalWithLeastDelay = UpdatePropertyWithMatch<TileSecondaryPropertyType>(validSecondaryProperty, matches);
                    if (secondaryPropertyRemovalWithLeastDelay != null &&
                        (propertyRemovalWithLeastDelay == null || propertyRemovalWithLeastDelay.RemovalDelay > secondaryPropertyRemovalWithLeastDelay.RemovalDelay))
                    {
                        propertyRemovalWithLeastDelay = secondaryPropertyRemovalWithLeastDelay;
                    }
                }
            }

            RemoveProperties(boardController);

            return propertyRemovalWithLeastDelay;
        }

        /// <summary>
        /// Feeds each match to one property in list order. It returns the least-delay match seen
        /// while this.CanBeRemoved() held right after an update, which checks the whole tile rather
        /// than this property alone.
        /// </summary>
        private MatchedTiles UpdatePropertyWithMatch<T>(ITileProperty property, List<MatchedTiles> matches)
        {
            MatchedTiles propertyRemovalWithLeastDelay = null;

            foreach (MatchedTiles match in matches)
            {
                // A special-driven match is skipped when the property isn't affected by that
                // special type; matches with no special, or with special None, always go through.
                if (match.activatingSpecial != null && match.activatingSpecial.specialTileType != SpecialTileType.None &&
                    !property.AffectedBySpecialTileType(match.activatingSpecial.specialTileType))
                {
                    // We're color bombing this tile, but it's not its color - skip property upate.
                    continue;
                }

                // Layered properties take at most one layer per cascade. A match from an adjacent
                // special still goes through after an adjacent hit. Any other match on the primary
                // property is skipped once a direct hit was recorded.
                if (PrimaryProperty.FulfillsRecipeByLayer())
                {
                    // The layer rules key off the primary property even while a secondary is being
                    // updated; for a secondary neither ReferenceEquals branch holds, so it is
                    // always updated. For example, with a layered primary and two direct matches
                    // in one call, the first sets the flag and updates, and the second hits
                    // continue.
                    if (match.activatingSpecial != null && match.activatingSpecial.adjacentMatch && _primaryPropertyAdjacentMatchedThisCascade)
                    {
                        // do nothing.
                    }
                    else if (ReferenceEquals(property, PrimaryProperty) && _primaryPropertyDirectMatchedThisCascade)
                    {
                        continue;
                    }
                    else if (ReferenceEquals(property, PrimaryProperty) &&
                             !(match.activatingSpecial != null && match.activatingSpecial.adjacentMatch))
                    {
                        _primaryPropertyDirectMatchedThisCascade = true;
                    }
                }

                // Each update receives the match's own RemovalDelay.
                property.UpdateWithMatch(this, match, match.RemovalDelay);

                if (this.CanBeRemoved() && (propertyRemovalWithLeastDelay == null || propertyRemovalWithLeastDelay.RemovalDelay > match.RemovalDelay))
                {
                    propertyRemovalWithLeastDelay = match;
                }
            }

            return propertyRemovalWithLeastDelay;
        }

        /// <summary>
        /// The primary property takes at most one adjacent update per cascade, guarded by the
        /// adjacent flag, while affected secondaries are updated on every call. This method removes
        /// no properties itself.
        /// </summary>
        public void UpdatePropertiesWithAdjacentMatch(AppBoardController boardController, float delay)
        {
            if (PrimaryProperty.AffectedByAdjacentMatch() &&
                !_primaryPropertyAdjacentMatchedThisCascade)
            {
                PrimaryProperty.UpdateWithAdjacentMatch(this, delay);
                _primaryPropertyAdjacentMatchedThisCascade = true;
            }

            if (secondaryProperties.Count > 0)
            {
                foreach (ITileSecondaryProperty secondaryProperty in secondaryProperties.Values)
                {
                    if (!secondaryProperty.AffectedByAdjacentMatch())
                    {
                        continue;
                    }

                    secondaryProperty.UpdateWithAdjacentMatch(this, delay);
                }
            }
        }

        /// <summary>
        /// Works in two passes: it collects the types whose property reports CanBeRemoved, then
        /// destroys each one's game object and drops it from the dictionary. isLoot records whether
        /// the board treats the property's recipe ingredient as a recipe type. The primary property
        /// is never removed here.
        /// </summary>
        public void RemoveProperties(AppBoardController boardController)
        {
            foreach (KeyValuePair<TileSecondaryPropertyType, ITileSecondaryProperty> kv in secondaryProperties)
            {
                if (kv.Value.CanBeRemoved())
                {
                    _tempListTypesToRemove.Add(kv.Key);
                }
            }
            foreach (TileSecondaryPropertyType t in _tempListTypesToRemove)
            {
                ITileProperty property = secondaryProperties[t];
                bool isLoot = boardController.IsRecipeType(property.RecipeIngredient);
                property.DestroyGameObject(true, isLoot, false);
                secondaryProperties.Remove(t);
            }
            _tempListTypesToRemove.Clear();
        }

        public void ShowSelected()
        {
            // Enlarges x and y by 1.25 and plays the tap sound; EndShowSelected or any TileState
            // change restores scale 1. Needs tileBehaviour.
            tileBehaviour.transform.localScale = new Vector3(1.25f, 1.25f, 1);
            Belsavel.Audio.AudioController.Instance.PlaySFX("sfx_select_tap.wav");
        }

        public void EndShowSelected()
        {
            tileBehaviour.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        public bool PreventsScroll()
        {
            return PrimaryProperty.PreventsScroll();
        }
    }
}
