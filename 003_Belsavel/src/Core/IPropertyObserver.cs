/*
 * Observer of T that names the property it watches and receives each value along with that
 * property's value.
 */
using System;

namespace Belsavel.Core
{
    public interface IPropertyObserver<in T>
    {
        void OnCompleted();
        void OnError(Exception exception);
        void OnNext(T value, object propertyValue);
        
        string GetObservedProperty();
    }
}
