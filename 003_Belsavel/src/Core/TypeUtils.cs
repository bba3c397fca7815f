using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
    public static class TypeUtils<T>
    {
        private static List<Type> _implementationTypes;

        // Every concrete class that is a T, found once in T's assembly.
        public static IEnumerable<Type> ImplementationTypes
        {
            get
            {
                // The list is built on first access and reused for every later read for this T.
                if (_implementationTypes == null)
                {
                    var types = new List<Type>();
                    // Only T's own assembly is scanned, so implementations in other assemblies are
                    // not listed.
                    foreach (Type type in typeof(T).Assembly.GetTypes())
                    {
                        // Open generic types are left out because they cannot be instantiated as
                        // they stand.
                        if (type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && typeof(T).IsAssignableFrom(type))
                        {
                            types.Add(type);
                        }
                    }
                    _implementationTypes = types;
                }
                return _implementationTypes;
            }
        }
    }
}
