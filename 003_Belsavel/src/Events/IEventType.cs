/*
 * Internal contract for types that supply a string event identifier.
 */
namespace Belsavel.Events
{
	internal interface IEventType
	{
        string GetEventIdentifier();
    }
}
