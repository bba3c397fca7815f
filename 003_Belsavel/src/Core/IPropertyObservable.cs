/*
 * Covariant observable whose subscribers are property observers of T; each subscription returns an
 * IDisposable.
 */
namespace Belsavel.Core
{
public interface IPropertyObservable<out T>
{
    System.IDisposable Subscribe(IPropertyObserver<T> observer);
}
}
