/*
 * Combines several ICriteriaNotifier children into one whose IsCriteriaMet holds when every
 * child's does. Adding, removing or clearing children raises this object's CriteriaIsMetUpdated
 * with itself as sender, and so does any child's own update. Listeners then re-read the combined
 * result.
 */
using System.Collections.Generic;
using Belsavel.S8Linq;

namespace Belsavel.Core
{
    public class CriteriaNotifier : ICriteriaNotifier
    {
        /// <summary>
        /// Because this is a set, adding the same child twice keeps one entry, but
        /// AddCriteriaNotifier still raises the event and subscribes again.
        /// </summary>
        private HashSet<ICriteriaNotifier> _criteriaNotifiers;

        public CriteriaNotifier()
        {
            CriteriaIsMetUpdated = new S8Event<ICriteriaNotifier>();
            _criteriaNotifiers = new HashSet<ICriteriaNotifier>();
        }

        public S8Event<ICriteriaNotifier> CriteriaIsMetUpdated{get;set;}

        public bool IsCriteriaMet
        {
            get
            {
                return _criteriaNotifiers.All((ICriteriaNotifier criteriaNotifier) => criteriaNotifier.IsCriteriaMet);
            }
        }

        public void AddCriteriaNotifier(ICriteriaNotifier criteriaNotifier)
        {
            _criteriaNotifiers.Add(criteriaNotifier);
            CriteriaIsMetUpdated.Invoke(this);
            criteriaNotifier.CriteriaIsMetUpdated += HandleCriteriaIsMetUpdated;
        }

        public void AddCriteriaNotifiers(IList<ICriteriaNotifier> criteriaNotifiers)
        {
            for(int i = 0; i < criteriaNotifiers.Count; ++i)
            {
                AddCriteriaNotifier(criteriaNotifiers[i]);
            }            
        }

        public void RemoveCriteriaNotifier(ICriteriaNotifier criteriaNotifier)
        {
            // The handler is detached before removal, so the child's later updates no longer reach
            // this object.
            criteriaNotifier.CriteriaIsMetUpdated -= HandleCriteriaIsMetUpdated;            
            _criteriaNotifiers.Remove(criteriaNotifier);
            CriteriaIsMetUpdated.Invoke(this);
        }

        public void ClearCriteriaNotifiers()
        {
            foreach(ICriteriaNotifier criteriaNotifier in _criteriaNotifiers)
            {
                // Each child is detached before Clear, because after Clear the set no longer lists
                // them.
                criteriaNotifier.CriteriaIsMetUpdated -= HandleCriteriaIsMetUpdated;
            }

            _criteriaNotifiers.Clear();
            CriteriaIsMetUpdated.Invoke(this);
        }

        private void HandleCriteriaIsMetUpdated(ICriteriaNotifier criteriaNotifier)
        {
            CriteriaIsMetUpdated.Invoke(this);
        }
    }
}
