/*
 * Model that is set up by passing it an IGameContextController.
 */
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
public interface IGameContextModel
{
    void InitGameContextModel(IGameContextController gcController);
}
}
