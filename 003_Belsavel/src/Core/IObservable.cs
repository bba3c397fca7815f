/*
 * Covariant observable of T; subscribing an observer returns an IDisposable handle.
 */
namespace Belsavel.Core
{
public interface IObservable<out T>
{
    System.IDisposable Subscribe(IObserver<T> observer);
}
}
