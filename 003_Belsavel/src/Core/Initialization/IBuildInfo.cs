/*
 * Read-only build metadata: build number and time, a git path, and the branch names and commit
 * hashes of both the shared and the game repositories.
 */
using Belsavel.Core.Prefabs;

namespace Belsavel.Core.Initialization
{
    public interface IBuildInfo
    {
        int BuildNumber { get; }

        string BuildTime { get; }

        string GitPath { get; }

        string SharedBranchName { get; }
        
        string GameBranchName { get; }
        
        string SharedCommitHash { get; }
        
        string GameCommitHash { get; }
    }
}
