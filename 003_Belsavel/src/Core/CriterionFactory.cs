/*
 * Holds one ICriterionFactory per type argument T in static fields, and each closed generic type
 * has its own. GetCriterionFactory returns the factory given to SetCriterionFactory, or a lazily
 * created NullCriterionFactory when none is set.
 */
namespace Belsavel.Core
{
    public class CriterionFactory<T>
    {
        private static ICriterionFactory<T> _criterionFactory;
        private static ICriterionFactory<T> _defaultCriterionFactory;

        public CriterionFactory()
        {
        }

        public static ICriterionFactory<T> GetCriterionFactory()
        {
            if(CriterionFactory<T>._criterionFactory == null)
            {
                return CriterionFactory<T>.GetDefaultCriterionFactory();
            }

            return CriterionFactory<T>._criterionFactory;
        }

        private static ICriterionFactory<T> GetDefaultCriterionFactory()
        {
            if(CriterionFactory<T>._defaultCriterionFactory == null)
            {
                CriterionFactory<T>._defaultCriterionFactory = new NullCriterionFactory<T>();
            }

            return CriterionFactory<T>._defaultCriterionFactory;
        }

        /// <summary>
        /// Passing null makes later lookups fall back to the default factory again.
        /// </summary>
        public static void SetCriterionFactory(ICriterionFactory<T> criterionFactory)
        {
            CriterionFactory<T>._criterionFactory = criterionFactory;
        }
    }
}
