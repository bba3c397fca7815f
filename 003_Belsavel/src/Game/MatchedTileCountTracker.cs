/*
 * Counts matched tiles per recipe type and formats the counts as integer-type/count pairs joined
 * by '#', in dictionary enumeration order. For example, type 2 seen three times and type 5 seen
 * once gives "2/3#5/1". Reset empties the counts.
 */
using System.Collections.Generic;
using System.Text;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class MatchedTileCountTracker
	{
		#region Member Variables

		Dictionary<Recipe.RecipeType, int> _counterDictionary = new Dictionary<Recipe.RecipeType, int>();

		#endregion

		#region Member Functions

		public void Reset()
		{
			_counterDictionary.Clear();
		}

		public void IncrementCountForType(Recipe.RecipeType type)
		{
			// A type not yet seen starts from 0, so its first increment stores 1.
			int count = _counterDictionary.GetValueOrDefault(type, 0);
			_counterDictionary[type] = count + 1;
		}

		public override string ToString()
		{
			var builder = new StringBuilder();
            var enumerator = _counterDictionary.GetEnumerator();
			bool written = false;

            while (enumerator.MoveNext())
			{
				if (enumerator.Current.Value > 0)
				{
					if (written)
					{
						builder.AppendFormat("#{0}/{1}", (int) enumerator.Current.Key, enumerator.Current.Value);
					}
					else
					{
						builder.AppendFormat("{0}/{1}", (int)enumerator.Current.Key, enumerator.Current.Value);	
					}

					written = true;
				}
			}

			return builder.ToString();
		}

		#endregion
	}
}
