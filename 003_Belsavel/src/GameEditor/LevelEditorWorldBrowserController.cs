/*
 * Level-editor panel that lists the existing worlds and creates a new one. Start loads the sorted
 * world ids, fills the form with defaults through RefreshWorldInputField, and registers itself as
 * the CollectionView's data provider and element subscriber; the collection view then calls back
 * for counts, sizes and per-row setup. OnAddWorldTapped reads the form into a SaveWorldMessage
 * whose world id and level ids continue after the highest existing level. It sends that message
 * and shows a processing dialog, which both request callbacks dismiss. The board editor is
 * disabled while the panel is enabled.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core.API;
using Belsavel.Game;
using Belsavel.UI;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor
{
	public class LevelEditorWorldBrowserController : MonoBehaviour, IAPIRequestObserver, ICollectionElementDataProvider<int>, ICollectionElementCallbackSubscriber, ICollectionViewDataProvider
	{

		[SerializeField]
		UnityEngine.UI.Text _worldText;

		[SerializeField]
		InputField _widthInputField;

		[SerializeField]
		InputField _heightInputField;

		[SerializeField]
		InputField _xPositionInputField;

		[SerializeField]
		InputField _yPositionInputField;

		[SerializeField]
		InputField _worldNameInputField;

		[SerializeField]
		InputField _iconInputField;

		[SerializeField]
		InputField _numberLevelsInputField;

		[SerializeField]
		Button _addButton;

		[SerializeField]
		GridLayoutGroup _layout;

		[SerializeField]
		CollectionView _collectionView;

		/// <summary>
		/// Id the next added world will get; it is set only by RefreshWorldInputField.
		/// </summary>
		int _newWorldId;
		/// <summary>
		/// Ids are read once in Start; OnEnable's ReloadData re-reads this same list.
		/// </summary>
		List<int> _worldIds = new List<int>();

		void OnEnable()
		{
			// Disables the board editor for as long as this panel is active; OnDisable turns it
			// back on.
			Singleton<EditorBoardController>.Instance.disabled = true;
			// On the first enable the provider is not yet assigned, because Start runs after
			// OnEnable, so this reload only happens on later re-enables.
			if (this._collectionView != null && this._collectionView.DataProvider != null) {
				this._collectionView.ReloadData();
			}
		}

		void OnDisable()
		{
			Singleton<EditorBoardController>.Instance.disabled = false;
		}

		void Start()
		{
			_worldIds = Worlds.Instance.SortedWorldIds();

			this.RefreshWorldInputField();

			if (this._collectionView != null) {
				this._collectionView.ElementCallbackSubscriber = this;
				this._collectionView.DataProvider = this;
				this._collectionView.ReloadData();
			}
		}

		public void OnCloseButtonTapped()
		{
			gameObject.SetActive(false);
		}

		public void RefreshWorldInputField()
		{
			// The next world id is one past the world holding the highest level id: if level 600
			// lies in world 10, the new world is 11.
			_newWorldId = Worlds.Instance.WorldIdForLevelId(Worlds.Instance.HighestLevelIdInWorlds()) + 1;

			if (_worldText != null) {
				_worldText.text = string.Format("World {0}", _newWorldId);
			}
			if (_heightInputField != null) {
				// These are form defaults as text; OnAddWorldTapped parses them back into numbers.
				_heightInputField.text = "15.8";
			}
			if (_widthInputField != null) {
				_widthInputField.text = "50";
			}
			if (_xPositionInputField != null) {
				_xPositionInputField.text = "-2.5";
			}
			if (_yPositionInputField != null) {
				_yPositionInputField.text = "-7.9";
			}
			if (_worldNameInputField != null) {
				_worldNameInputField.text = string.Empty;
			}
			if (_iconInputField != null) {
				// The icon name follows the world id, for example world_11_icon.png for world 11.
				_iconInputField.text = string.Format("world_{0}_icon.png", this._newWorldId);
			}
			if (this._numberLevelsInputField != null) {
				_numberLevelsInputField.text = "60";
			}
		}

		private List<int> ListOfNewLevels(int levelsCount)
		{
			List<int> levelIds = new List<int>();
			// New levels continue the global numbering: with a highest level of 600 and a
			// levelsCount of 60, the ids are 601 to 660; a count of zero or less gives an empty
			// list.
			var firstNewLevelId = Worlds.Instance.HighestLevelIdInWorlds() + 1;
			for (var i = 0; i < levelsCount; i++) {
				levelIds.Add(firstNewLevelId + i);
			}

			return levelIds;
		}

		public void OnAddWorldTapped()
		{
			var saveWorldMessage = new SaveWorldMessage();
			// The id comes from the last RefreshWorldInputField call, not from a fresh lookup.
			saveWorldMessage.id = _newWorldId;
			saveWorldMessage.height = Convert.ToSingle(_heightInputField.text);
			saveWorldMessage.width = Convert.ToSingle(_widthInputField.text);
			saveWorldMessage.positionX = Convert.ToSingle(_xPositionInputField.text);
			saveWorldMessage.positionY = Convert.ToSingle(_yPositionInputField.text);
			saveWorldMessage.worldName = _worldNameInputField.text;
			saveWorldMessage.minimapIcon = _iconInputField.text;
			var nLevels = Convert.ToInt32(this._numberLevelsInputField.text);
			saveWorldMessage.levels = this.ListOfNewLevels(nLevels);
			var builder = new RequestBuilder(saveWorldMessage);
			// This object observes the request, and both of its callbacks only dismiss the
			// processing dialog.
			builder.WithObserver(this).Perform();
			var dialog = new ProcessingViewController("ProcessingViewDialog");
			ProcessingViewController.Present(dialog);
		}

		#region CollectionView data provider implementation

		public int GetElementsCount()
		{
			return _worldIds.Count;
		}

		public string GetElementName(int index)
		{
			return "LevelEditorWorldBrowserUIItem";
		}

		public string GetStandinName(int index)
		{
			return "----------";
		}

		/// <summary>
		/// Every row takes the grid's cell size as both its preferred and its minimum size, and the
		/// flexible sizes of 0 below keep it from growing.
		/// </summary>
		public Size GetElementSize(int index)
		{
			return new Size(_layout.cellSize.x, _layout.cellSize.y);
		}

		public Size GetElementMinSize(int index)
		{
			return new Size(_layout.cellSize.x, _layout.cellSize.y);
		}

		public int GetElementFlexibleWidth(int index)
		{
			return 0;
		}

		public int GetElementFlexibleHeight(int index)
		{
			return 0;
		}

		public void OnSetupElement(ICollectionViewElement inElement)
		{
			var element = inElement as LevelEditorWorldBrowserItem;
			if (element == null) {
				return;
			}
			// Index is read from the element before setup, and the world id at that index fills
			// the row.
			var index = element.Index;
			element.Configure(this);
			element.Setup(GetElementData(index));
		}

		public void OnCleanupElement(ICollectionViewElement inElement)
		{
			var element = inElement as LevelEditorWorldBrowserItem;
			if (element == null) {
				return;
			}
			element.Reset();
		}
			
		#endregion

		#region ICollectionViewDataProvider implementation

		public int GetElementData(int index)
		{
			// An index at or past the end of the list yields world id 1.
			if (index < _worldIds.Count) {
				return _worldIds [index];
			} else {
				return 1;
			}
		}
			
		#endregion

		#region IAPIRequestObserver implementation

		public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			ProcessingViewController.Dismiss();
		}

		public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			ProcessingViewController.Dismiss();
		}

		#endregion
	}

	public class LevelEditorWorldBrowserItem : MonoBehaviour, IConfigurable<LevelEditorWorldBrowserController>, ICollectionViewElement
	{
		public int Index { get; set; }

		[SerializeField]
		UnityEngine.UI.Text _worldText;

		[SerializeField]
		UnityEngine.UI.Text _levelText;

		public void Setup(int worldId)
		{
			// The label shows the first and last entries of the returned array, for example "601 -
			// 660".
			var levelsForThisWorld = Worlds.Instance.LevelIdsInWorld(worldId);

			if (_worldText != null) {
				_worldText.text = string.Format("{0}", worldId.ToString());
			}
			if (_levelText != null) {
				if (levelsForThisWorld == null) {
					_levelText.text = "No Levels in World";
				} else {
					_levelText.text = string.Format("{0} - {1}", levelsForThisWorld [0], levelsForThisWorld [levelsForThisWorld.Length - 1]);
				}
			}
		}

		/// <summary>
		/// Clears both labels when the collection view hands the row back.
		/// </summary>
		public void Reset()
		{
			if (_worldText != null) {
				_worldText.text = string.Empty;
			}
			if (_levelText != null) {
				_levelText.text = string.Empty;
			}
		}


		/// <summary>
		/// Satisfies IConfigurable; the row keeps no reference to the controller.
		/// </summary>
		public void Configure(LevelEditorWorldBrowserController controller)
		{
		}
	}
}
