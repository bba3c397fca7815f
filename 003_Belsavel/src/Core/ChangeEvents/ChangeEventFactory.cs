/*
 * Maps change-event types to wrapper types and builds wrappers from event instances. The static
 * constructor scans the executing assembly once and registers each type carrying a
 * ChangeEventWrapper attribute against that attribute's WrapperType. MakeChangeEventWrapper then
 * looks up an event's runtime type, creates the wrapper with its parameterless constructor, and
 * hands the event over through a public SetChangeEvent method found by reflection.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Core.ChangeEvents
{
    public static class ChangeEventFactory
    {
        /// <summary>
        /// Lookups use the exact runtime type as the key; base types are not searched.
        /// </summary>
        private static Dictionary<Type, Type> _changeEventWrapperMap;
        
        static ChangeEventFactory ()
        {
            _changeEventWrapperMap = new Dictionary<Type, Type>();
            
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Type[] subclasses = executingAssembly.GetTypes();
            foreach (Type subclass in subclasses)
            {
                object[] attributes = subclass.GetCustomAttributes(typeof(ChangeEventWrapperAttribute), true);
                foreach (ChangeEventWrapperAttribute attribute in attributes)
                {
                    RegisterChangeEventWrapper(subclass, attribute.WrapperType);
                }
            }
        }
        
        public static void RegisterChangeEventWrapper(IChangeEvent changeEvent, IChangeEvent wrapper)
        {
            RegisterChangeEventWrapper(changeEvent.GetType(), wrapper.GetType());
        }
        
        /// <summary>
        /// First registration wins: a type already in the map keeps its wrapper, so calls made
        /// after the static constructor cannot replace attribute-based entries.
        /// </summary>
        public static void RegisterChangeEventWrapper(Type changeEventType, Type wrapperType)
        {
            if (_changeEventWrapperMap.ContainsKey(changeEventType))
            {
                return;
            }
            _changeEventWrapperMap[changeEventType] = wrapperType;
        }
        
        /// <summary>
        /// Returns the event unchanged when its type has no entry or the wrapper type has no public
        /// SetChangeEvent. For example, an AddCellChangeEventMessage becomes a new
        /// AddCellChangeEvent holding it, provided that type defines SetChangeEvent.
        /// </summary>
        public static IChangeEvent MakeChangeEventWrapper(IChangeEvent changeEvent)
        {
            Type changeEventType = changeEvent.GetType();
            
            if (!_changeEventWrapperMap.ContainsKey(changeEventType))
            {
                return changeEvent;
            }
            
            Type changeEventWrapperType = _changeEventWrapperMap[changeEventType];
            object changeEventWrapper = Activator.CreateInstance(changeEventWrapperType);
            
            MethodInfo changeEventWrapperSetChangeEventMethod = changeEventWrapperType.GetMethod("SetChangeEvent");
            if (changeEventWrapperSetChangeEventMethod == null)
            {
                return changeEvent;
            }
            
            changeEventWrapperSetChangeEventMethod.Invoke(changeEventWrapper, new object[] { changeEvent });
            
            return changeEventWrapper as IChangeEvent;
        }
    }
}
