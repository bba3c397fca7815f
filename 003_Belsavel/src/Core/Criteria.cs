using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// A chain of criteria combined left to right with And / Or, starting from true. The criteria
    /// are kept by reference and asked on every check, so later changes to them count.
    /// </summary>
    public class Criteria<T> : ICriterion<T>
    {
        private readonly List<KeyValuePair<bool, ICriterion<T>>> _chain = new List<KeyValuePair<bool, ICriterion<T>>>();

        public Criteria() { }

        public Criteria(ICriterion<T> initial)
        {
            And(initial);
        }

        public void And(ICriterion<T> criterion)
        {
            _chain.Add(new KeyValuePair<bool, ICriterion<T>>(true, criterion));
        }

        public void Or(ICriterion<T> criterion)
        {
            _chain.Add(new KeyValuePair<bool, ICriterion<T>>(false, criterion));
        }

        public bool IsCriterionMet(T entity)
        {
            bool met = true;
            foreach (var link in _chain)
            {
                met = link.Key ? (met && link.Value.IsCriterionMet(entity)) : (met || link.Value.IsCriterionMet(entity));
            }
            return met;
        }
    }
}
