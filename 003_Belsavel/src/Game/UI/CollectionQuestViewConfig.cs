/*
 * Carries only the controller; the container builds one each time it shows the quest view.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
public class CollectionQuestViewConfig
{
    public CollectionBookController controller;
}
} // namespace
