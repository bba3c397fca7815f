/*
 * Stores build metadata as a Unity asset behind IBuildInfo: a build counter, a formatted build
 * time, a git executable path, and branch names and commit hashes for the shared and game code.
 * RecordBuild bumps the counter, stamps the time and calls UpdateGitData, which a changed GitPath
 * also triggers.
 */
using System;

using UnityEngine;

namespace Belsavel.Core.Initialization
{
	public class BuildInfo : ScriptableObject,IBuildInfo
	{
		#region IBuildInfo implementation
		[SerializeField] private int _buildNumber = 0;
		public int BuildNumber
		{
			get { return _buildNumber; }
			set { _buildNumber = value; }
		}

		[SerializeField] private string _buildTime;
		public string BuildTime
		{
			get { return _buildTime; }
			private set { _buildTime = value; }
		}

		[SerializeField] private string _gitPath;
		public string GitPath
		{
			get { return _gitPath; }
			set 
			{
				// The change is checked before assigning, so setting the same path again skips
				// UpdateGitData.
				bool shouldUpdateGitData = _gitPath != value;
				_gitPath = value; 
				if( shouldUpdateGitData ) UpdateGitData();
			}
		}

		[SerializeField] private string _sharedBranchName;
		public string SharedBranchName
		{
			get { return _sharedBranchName; }
			private set { _sharedBranchName = value; }
		}

		[SerializeField] private string _gameBranchName;
		public string GameBranchName
		{
			get { return _gameBranchName; }
			private set { _gameBranchName = value; }
		}

		[SerializeField] private string _sharedCommitHash;
		public string SharedCommitHash
		{
			get { return _sharedCommitHash; }
			private set { _sharedCommitHash = value; }
		}

		[SerializeField] private string _gameCommitHash;
		public string GameCommitHash
		{
			get { return _gameCommitHash; }
			private set { _gameCommitHash = value; }
		}
		#endregion

		private static string kDefaultGitRepositoryPath = "/usr/bin/git";
		public void Init()
		{
			// Writes the field directly, not through the GitPath setter, so Init does not call
			// UpdateGitData.
			_gitPath = kDefaultGitRepositoryPath;
		}

		public void RecordBuild()
		{
			++BuildNumber;
			// Local time as month/day,hour:minute on a 24-hour clock, with no year or seconds.
			BuildTime = System.DateTime.Now.ToString("MM/dd,HH:mm");
			this.UpdateGitData();
		}

		private void UpdateGitData()
		{
		}
	}
}
