using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor
{
    public class SavedState : Singleton<SavedState>
    {
		public int selectedLevel;
		public AppLevelMessage editedLevel;
		public TutorialMessage  editedTutorial;
		public ObjectHistory    slotHistory;
		public string postGameScene;
		
        /** A flag that keeps track of level data changes.
          Only to be used by EditMode so level changes won't
          be unintentionally lost upon switching levels. */
        public bool levelDataIsDirty;

		/// <summary>
		/// The history component is created in Awake, so slotHistory is set before any Start method
		/// reads it.
		/// </summary>
		void Awake() {
			gameObject.AddComponent<ObjectHistory>();
			slotHistory = GetComponent<ObjectHistory>();
		}
    }
}
