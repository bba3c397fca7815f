/*
 * Two enums for the game: the serializable states of the world map, and the side toward which a
 * chain points.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
/// <summary>
/// Members take implicit values from their position, so inserting or reordering states changes the
/// numbers stored when this serializable enum is saved.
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


public enum ChainDirection
{
    /// <summary>
    /// None is the zero value, so an unset ChainDirection means no direction.
    /// </summary>
    None,
    Top,
    Bottom,
    Left,
    Right
}
}
