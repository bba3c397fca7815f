using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// A CriterionEntityInSet<T> is true when the entity passed to IsCriterionMet is in the provided set of objects.
    /// 
    /// Note on implementation details for Set<T>:
    /// Before .NET 3.5, the way to emulate a hashset in C# was to use a Dictionary<T, bool> and just ignore the value.
    /// (The closest thing to a Java hashset was a Dictionary because Dictionary uses hashes).
    /// 
    /// In the 3.5 additions to the framework, they added HashSet<T>,
    /// which is the same fundamental data structure but without the issues that come from treating a Dictionary like one.
    /// 
    /// Using HashSet<T> allows us to forget about unintentional interplay between the key-value pair that would exist in a dictionary.
    /// http://stackoverflow.com/questions/3795985/alternative-to-java-utilset-in-c-sharp
    /// </summary>
    public class CriterionEntityInSet<T> : ICriterion<T>
    {
        /// <summary>
        /// Membership uses T's Equals and GetHashCode through HashSet's default comparer. Adding
        /// the same entity twice keeps one entry.
        /// </summary>
        public CriterionEntityInSet()
        {
            Entities = new HashSet<T>();
        }

        public CriterionEntityInSet(T initialObj)
        {
            Entities = new HashSet<T>(new T[] { initialObj });
        }

        public CriterionEntityInSet(IEnumerable<T> initialObjs)
        {
            // Duplicates in initialObjs collapse to one entry. A null sequence throws
            // ArgumentNullException from the HashSet constructor.
            Entities = new HashSet<T>(initialObjs);
        }

        /// <summary>
        /// Entities that that IsCriterionMet can be called with and return true.
        /// </summary>
        /// <value>
        /// The set of objects.
        /// </value>
        public HashSet<T> Entities { get; private set; }
        
        #region ICriterion implementation
        /// <summary>
        /// Entities can be changed by callers at any time, and this check always reads its current
        /// contents.
        /// </summary>
        public bool IsCriterionMet(T entity)
        {
            return Entities.Contains(entity);
        }
        #endregion
    }
}
