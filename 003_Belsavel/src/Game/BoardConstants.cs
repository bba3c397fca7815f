using System;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
/// <summary>
/// The kind of puzzle level.
/// </summary>
public enum LevelType
{
    Sequential,
    Wave,
    Sleepy,
    Mining,
    FlyingGopher
}

/// <summary>
/// Serialized, so keep the order of members.
/// </summary>
[Serializable]
public enum WorldMapState
{
    WorldMapStateNone,
    WorldMapStateLevelComplete,
    WorldMapStateQuestCompleted,
    WorldMapStateShowCompleteCollectionRewards,
    WorldMapStateShowNarrativeAfterLevel,
    WorldMapStateFlyUserProfile,
    WorldMapStateGoToNextWorld,
    WorldMapStateFlyUserProfileWorldStart,
    WorldMapStateUnlockLevel,
    WorldMapStateWorldMapTutorial,
    WorldMapStateViewViralGate,
    WorldMapStateViralGateUnlocked,
    WorldMapStateViralGateTutorial,
    WorldMapStateCheckViralGate,
    WorldMapStateShowNarrativeBeforeLevel,
    WorldMapStateOpenLevelSelectDialog,
}


/// <summary>
/// The side of a slot a chain is on.
/// </summary>
public enum ChainDirection
{
    None,
    Top,
    Bottom,
    Left,
    Right
}

/// <summary>
/// Two-word names give the way a belt enters and then turns.
/// </summary>
public enum ConveyorBeltDirection
{
    None,
    Up,
    Right,
    Down,
    Left,
    UpRight,
    UpLeft,
    DownRight,
    DownLeft,
    LeftUp,
    LeftDown,
    RightUp,
    RightDown
}

/// <summary>
/// The belt variant.
/// </summary>
public enum ConveyorBeltType
{
    None,
    Type1,
    Type2,
    Type3,
    Type4,
    Type5,
    Type6
}
}
