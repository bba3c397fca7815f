/*
 * Contravariant observer of T that receives values, an error or completion.
 */
using System;

namespace Belsavel.Core
{
    public interface IObserver<in T>
    {
        void OnCompleted();
        void OnError(Exception exception);
        void OnNext(T value);
    }
}
