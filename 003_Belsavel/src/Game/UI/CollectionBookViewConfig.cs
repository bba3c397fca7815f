/*
 * Carries the controller and world id that the container gives the book view's Configure.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
public class CollectionBookViewConfig
{
    public CollectionBookController controller;
    public int worldId;
}
} // namespace
