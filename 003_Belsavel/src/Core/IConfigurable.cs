namespace Belsavel.Core
{
/**
 * @file
 * @brief Defines an interface for a configurable class.
 */
public interface IConfigurable<T>
{
    /**
    * @brief Sets the params of the configurable class.
    */	
    void Configure(T data);
}
}
