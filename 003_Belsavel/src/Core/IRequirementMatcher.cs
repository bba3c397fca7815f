/*
 * Checks whether a requirement matches, either on its own or against a given IMatchable.
 */
using UnityEngine;

namespace Belsavel.Core
{
	public interface IRequirementMatcher
	{
		bool Matches();
		
		bool Matches(IMatchable matchable);
	}
}
