/*
 * Empty MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;



namespace Belsavel.Quests
{
	public class QuestProgressInspector : MonoBehaviour
	{
	}
}
