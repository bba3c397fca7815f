/*
 * Command whose Process method receives a callback for continuing on to the next process, which
 * allows chaining asynchronous steps.
 */
using System;

namespace Belsavel.Core
{
    public interface IQueueableCommand
    {
        void Process(Action doNextProcessCallback);
    }
}
