/*
 * Looks up strings by key, optionally formatting them with params arguments.
 */
namespace Belsavel.Core
{
    public interface IStringProvider
    {
        string StringForKey(string key);

        string StringForKey(string key, params object[] args);
    }
}
