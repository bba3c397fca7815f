/*
 * Null and dead-target checks for Action delegates of zero to three parameters, plus invoke
 * helpers that skip only a null delegate.
 */
using System;

namespace Belsavel.Core {
    public static class ActionExtensions {
        
        /// <summary>
        /// Static methods legitimately have a null Target, so the target test applies only to
        /// instance methods; Equals(null) also catches a target whose overridden Equals compares
        /// equal to null, such as a destroyed UnityEngine.Object.
        /// </summary>
        public static bool IsInvalid(this Action action) {
            return action == null ||
                   !action.Method.IsStatic && (action.Target == null || action.Target.Equals(null));
        }
        
        public static bool IsInvalid<T>(this Action<T> action) {
            return action == null ||
                   !action.Method.IsStatic && (action.Target == null || action.Target.Equals(null));
        }
        
        public static bool IsInvalid<T1,T2>(this Action<T1, T2> action) {
            return action == null ||
                   !action.Method.IsStatic && (action.Target == null || action.Target.Equals(null));
        }
        
        public static bool IsInvalid<T1,T2,T3>(this Action<T1, T2, T3> action) {
            return action == null ||
                   !action.Method.IsStatic && (action.Target == null || action.Target.Equals(null));
        }
        
        /// <summary>
        /// Checks only for null, not IsInvalid, so a delegate whose instance target is gone is
        /// still called.
        /// </summary>
        public static void SafeInvoke(this Action action) {
            if (action != null) action();
        }
        
        public static void SafeInvoke<T>(this Action<T> action, T obj) {
            if (action != null) action(obj);
        }
        
        public static void SafeInvoke<T1,T2>(this Action<T1, T2> action, T1 obj1, T2 obj2) {
            if (action != null) action(obj1, obj2);
        }
    }
}
