/*
 * Craft quest task whose criteria are a list of IRequirementMatcher.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Quests
{
	public interface ICraftQuestTask
	{
		List<IRequirementMatcher> Criteria { get; }
	}
}
