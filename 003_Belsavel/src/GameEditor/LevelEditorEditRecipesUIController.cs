/*
 * Edits the recipe goals of the level held by the EditorBoardController singleton. Its data is
 * goal.recipes, a list of dictionaries that map a RecipeAmountMessage to its amount. Each message
 * carries an index that runs across all the dictionaries, and add and delete shift later indices
 * to keep that count. In wave levels each list entry is one wave, and in other levels each added
 * recipe gets its own dictionary. The form is filled by the SetupRecipe overloads and read back by
 * ConstructRecipeMessage, and the add/update button's label picks which write runs. The collection
 * view shows the dictionaries flattened in list order and sorted by index, and a swatch grid built
 * from RecipeTypeImages sets the type of the next recipe.
 */
namespace Belsavel.GameEditor
{
	using UnityEngine;
	using UnityEngine.UI;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Belsavel.Core;
	using Belsavel.UI;
	using Belsavel.Core.Protobuf;
	using Belsavel.Game;

	/// <summary>
	/// Acts as both the data provider and the element callback subscriber of its own collection
	/// view. The form state is _recipeType, _updateIndex and _currentItemButton, plus the labels of
	/// the state buttons.
	/// </summary>
	public class LevelEditorEditRecipesUIController : MonoBehaviour, ICollectionElementDataProvider<RecipeAmountMessage>, ICollectionElementCallbackSubscriber, ICollectionViewDataProvider
	{
		/// <summary>
		/// The add/update button's label is the mode flag: OnRecipeAddUpdateTapped compares the
		/// label to these two constants to choose between AddRecipe and UpdateRecipe.
		/// </summary>
		public const string ADD_BUTTON_STR = "Add Button";
		public const string UPDATE_BUTTON_STR = "Update Button";

		#region Fields

		[SerializeField]
		private GridLayoutGroup _recipeLayout;

		[SerializeField]
		private CollectionView _recipeCollectionView;

		[SerializeField]
		private GameObject _recipeTypeContent;

		[SerializeField]
		private InputField _amountInputField;

		[SerializeField]
		private InputField _waveInputField;

		[SerializeField]
		private InputField _babyIdInputField;

		[SerializeField]
		private Button _sleepyButton;

		[SerializeField]
		private Button _thirstyButton;

		[SerializeField]
		private Button _butterflyButton;

		[SerializeField]
		private Button _plateButton;

		[SerializeField]
		private Text _waveLabel;

		[SerializeField]
		private Text _sleepyLabel;

		[SerializeField]
		private Image _recipeTypeImage;

		[SerializeField]
		private Button _addUpdateButton;

		/// <summary>
		/// Set by SetCurrentButton; OnDropdownItemTapped writes to it, so SetCurrentButton must run
		/// before any dropdown option is tapped.
		/// </summary>
		private Button _currentDropdownButton;

		/// <summary>
		/// The list item whose recipe is loaded in the form; tapping the same item again returns
		/// the form to add mode.
		/// </summary>
		private Button _currentItemButton;

		/// <summary>
		/// Static, so the table is built once and shared by every instance.
		/// </summary>
		private static Dictionary<Recipe.RecipeType, string> _recipeTypeImages;

		/// <summary>
		/// Int value of a Recipe.RecipeType, copied into every message ConstructRecipeMessage
		/// builds; the parameterless SetupRecipe leaves it unchanged.
		/// </summary>
		private int _recipeType;

		/// <summary>
		/// The index field of the recipe loaded for editing; UpdateRecipe replaces the entry whose
		/// index equals it.
		/// </summary>
		private int _updateIndex;

		#endregion

		#region Properties

		/// <summary>
		/// Built on first access; PopulateRecipeTypes makes one swatch per key, and indexing it
		/// with a type that was never added throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<Recipe.RecipeType, string> RecipeTypeImages {
			get {
				if (_recipeTypeImages == null) {
					_recipeTypeImages = new Dictionary<Recipe.RecipeType, string>();
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeNone, "normal.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTile1, "editor_recipe_1.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTile2, "editor_recipe_6.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTile3, "editor_recipe_11.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTile4, "editor_recipe_16.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTile5, "editor_recipe_21.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTile6, "editor_recipe_26.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTileMin, "editor_recipe_31.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4RowType1, "editor_recipe_2.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4RowType2, "editor_recipe_7.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4RowType3, "editor_recipe_12.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4RowType4, "editor_recipe_17.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4RowType5, "editor_recipe_22.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4RowType6, "editor_recipe_27.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4ColumnAny, "editor_recipe_32.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4ColumnType1, "editor_recipe_3.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4ColumnType2, "editor_recipe_8.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4ColumnType3, "editor_recipe_13.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4ColumnType4, "editor_recipe_18.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4ColumnType5, "editor_recipe_23.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4ColumnType6, "editor_recipe_28.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4SquareAny, "editor_recipe_33.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4SquareType1, "editor_recipe_4.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4SquareType2, "editor_recipe_9.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4SquareType3, "editor_recipe_14.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4SquareType4, "editor_recipe_19.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4SquareType5, "editor_recipe_24.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile4SquareType6, "editor_recipe_29.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5CrossAny, "editor_recipe_34.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5CrossType1, "editor_recipe_5.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5CrossType2, "editor_recipe_10.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5CrossType3, "editor_recipe_15.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5CrossType4, "editor_recipe_20.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5CrossType5, "editor_recipe_25.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5CrossType6, "editor_recipe_30.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpecialTile5Row, "editor_recipe_35.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMiningRecipe, "editor_obstacle_10.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTileObstacleBreakable, "editor_obstacle_0.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTileSlotHoney, "editor_obstacle_14.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeThirstyRecipe, "editor_obstacle_13.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMorphAny, "editor_obstacle_30.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMorphType1, "editor_obstacle_31.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMorphType2, "editor_obstacle_32.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMorphType3, "editor_obstacle_33.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMorphType4, "editor_obstacle_34.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMorphType5, "editor_obstacle_35.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeMorphType6, "editor_obstacle_36.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeTileObstacleSuperLayeredBreakable, "editor_obstacle_42.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeOrangutanBreakable, "editor_obstacle_49.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeSpreader, "editor_obstacle_37.png");
					_recipeTypeImages.Add(Recipe.RecipeType.RecipeTypeColoredAny, "editor_recipe_57.png");
				}
				return _recipeTypeImages;
			}
		}

		#endregion
	
		#region Monobehaviours

		/// <summary>
		/// Unity runs OnEnable before Start, so on the first enable DataProvider is still unset and
		/// the reload is skipped; later enables reload the list.
		/// </summary>
		private void OnEnable()
		{
			if (_recipeCollectionView != null && _recipeCollectionView.DataProvider != null) {
				_recipeCollectionView.ReloadData();
			}
		}
		
		private void Start()
		{
			// The subscriber and provider are assigned before ReloadData, because the reload pulls
			// counts and element data from this object.
			if (_recipeCollectionView != null) {
				_recipeCollectionView.ElementCallbackSubscriber = this;
				_recipeCollectionView.DataProvider = this;
				_recipeCollectionView.ReloadData();
			}

			PopulateRecipeTypes();
		}

		#endregion

		#region Public methods
		/// <summary>
		/// Resets the form to add-mode defaults, reloads the list from the level and rebuilds the
		/// swatches.
		/// </summary>
		public void Refresh()
		{
			SetupRecipe();

			if (_recipeCollectionView != null && _recipeCollectionView.DataProvider != null) {
				_recipeCollectionView.ReloadData();
			}

			PopulateRecipeTypes();
		}

		/// <summary>
		/// GetComponentsInChildren without includeInactive returns only active fields, so a hidden
		/// wave field keeps its text.
		/// </summary>
		public void Clear() {
			InputField[] inputFields = GetComponentsInChildren<InputField>();
			foreach (InputField inputField in inputFields) {
				inputField.text = "0";
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Puts the form in add mode with default values. The wave row appears only in wave levels
		/// and the sleepy row only in mine levels, which matches the checks ConstructRecipeMessage
		/// uses to read them back.
		/// </summary>
		private void SetupRecipe()
		{
			LevelType levelType = Singleton<EditorBoardController>.Instance.editedLevel.goal.levelType;

			if (_recipeTypeImage != null) {
				_recipeTypeImage.AsyncLoadSprite (RecipeTypeImages[Recipe.RecipeType.RecipeTypeNone]);
			}
			
			if (_amountInputField != null) {
				_amountInputField.text = "0";
			}

			if (_babyIdInputField != null) {
				_babyIdInputField.text = "0";
			}

			if (_waveInputField != null) {
				// ConstructRecipeMessage reads the wave field only in wave levels, so hiding it
				// elsewhere matches what gets stored.
				if (levelType == LevelType.LevelTypeWave) {
					_waveInputField.gameObject.SetActive(true);
					_waveInputField.text = "0";
					_waveLabel.gameObject.SetActive(true);
				} else {
					_waveInputField.gameObject.SetActive(false);
					_waveLabel.gameObject.SetActive(false);
				}
			}

			if (_sleepyButton != null) {
				if (levelType == LevelType.LevelTypeMine) {
					_sleepyButton.gameObject.SetActive (true);
					// The button labels are the state itself: ConstructRecipeMessage reads "No",
					// "Yes" or "Maybe" back from them.
					_sleepyButton.GetComponentInChildren<Text>().text = "No";
					_sleepyLabel.gameObject.SetActive(true);
				} else {
					_sleepyButton.gameObject.SetActive(false);
					_sleepyLabel.gameObject.SetActive(false);
				}
			}

			if (_thirstyButton != null) {
				_thirstyButton.GetComponentInChildren<Text>().text = "No";
			}

			if (_butterflyButton != null) {
				_butterflyButton.GetComponentInChildren<Text>().text = "No";
			}

			if (_plateButton != null) {
				_plateButton.GetComponentInChildren<Text>().text = "None";
			}

			if (_addUpdateButton != null) {
				_addUpdateButton.GetComponentInChildren<Text>().text = ADD_BUTTON_STR;
			}
		}

		/// <summary>
		/// Loads an existing recipe into the form for editing and records its index in _updateIndex
		/// for UpdateRecipe.
		/// </summary>
		private void SetupRecipe(RecipeAmountMessage recipeMessage)
		{
			LevelType levelType = Singleton<EditorBoardController>.Instance.editedLevel.goal.levelType;
			_updateIndex = recipeMessage.index;

			if (_recipeTypeImage != null) {
				// The stored int is cast back to the enum for the image lookup; _recipeType is
				// only refreshed when the image field is assigned.
				_recipeTypeImage.AsyncLoadSprite (RecipeTypeImages[(Recipe.RecipeType)recipeMessage.recipeType]);
				_recipeType = recipeMessage.recipeType;
			}
			
			if (_amountInputField != null) {
				_amountInputField.text = recipeMessage.amount.ToString ();
			}

			if (_babyIdInputField != null) {
				_babyIdInputField.text = recipeMessage.babyId.ToString ();
			}

			if (_waveInputField != null) {
				if (levelType == LevelType.LevelTypeWave) {
					_waveInputField.gameObject.SetActive(true);
					_waveInputField.text = recipeMessage.waveId.ToString();
					_waveLabel.gameObject.SetActive(true);
				} else {
					_waveInputField.gameObject.SetActive(false);
					_waveLabel.gameObject.SetActive(false);
				}
			}

			if (_sleepyButton != null && _sleepyLabel != null) {
				if (levelType == LevelType.LevelTypeMine) {
					_sleepyButton.gameObject.SetActive (true);
					_sleepyLabel.gameObject.SetActive(true);
					// Two bits map to three labels: state-set bit off gives "No" whatever the
					// state bit is; set bit on with state bit on gives "Yes"; set bit on with
					// state bit off gives "Maybe".
					if (recipeMessage.HasStateSet(Recipe.RecipeStateSet.RecipeStateSetSleepy)) {
						if (recipeMessage.HasState(Recipe.RecipeState.RecipeStateSleepy)) {
							_sleepyButton.GetComponentInChildren<Text>().text = "Yes";
						} else {
							_sleepyButton.GetComponentInChildren<Text>().text = "Maybe";
						}
					} else {
						_sleepyButton.GetComponentInChildren<Text>().text = "No";
					}
				} else {
					_sleepyButton.gameObject.SetActive(false);
					_sleepyLabel.gameObject.SetActive(false);
				}
			}
			
			if (_thirstyButton != null) {
				if (recipeMessage.HasStateSet(Recipe.RecipeStateSet.RecipeStateSetThirsty)) {
					if (recipeMessage.HasState(Recipe.RecipeState.RecipeStateThirsty)) {
						_thirstyButton.GetComponentInChildren<Text>().text = "Yes";
					} else {
						_thirstyButton.GetComponentInChildren<Text>().text = "Maybe";
					}
				} else {
					_thirstyButton.GetComponentInChildren<Text>().text = "No";
				}
			}

			if (_butterflyButton != null) {
				if (recipeMessage.HasStateSet(Recipe.RecipeStateSet.RecipeStateSetButterfly)) {
					if (recipeMessage.HasState(Recipe.RecipeState.RecipeStateButterfly)) {
						_butterflyButton.GetComponentInChildren<Text>().text = "Yes";
					} else {
						_butterflyButton.GetComponentInChildren<Text>().text = "Maybe";
					}
				} else {
					_butterflyButton.GetComponentInChildren<Text>().text = "No";
				}
			}

			if (_plateButton != null) {
				// Any plate value outside the five known ones shows "None", so saving the form
				// again stores PlateNone.
				switch (recipeMessage.plate) {
					case (int)Recipe.Plate.PlateNone:
						_plateButton.GetComponentInChildren<Text>().text = "None";
					break;
					case (int)Recipe.Plate.PlateNormal:
						_plateButton.GetComponentInChildren<Text>().text = "Normal";
					break;
					case (int)Recipe.Plate.PlateSilver:
						_plateButton.GetComponentInChildren<Text>().text = "Silver";
					break;
					case (int)Recipe.Plate.PlateGold:
						_plateButton.GetComponentInChildren<Text>().text = "Gold";
					break;
					case (int)Recipe.Plate.PlateHoliday:
						_plateButton.GetComponentInChildren<Text>().text = "Holiday";
					break;
					default:
						_plateButton.GetComponentInChildren<Text>().text = "None";
					break;
				}
			}
		}

		/// <summary>
		/// Writes the form into the given message, the reverse of SetupRecipe. Convert.ToInt32
		/// throws FormatException for empty or non-numeric text and OverflowException for values
		/// outside int range, in which case the caller stores nothing.
		/// </summary>
		private void ConstructRecipeMessage(LevelType levelType, RecipeAmountMessage recipeMessage, int index)
		{
			recipeMessage.recipeType = _recipeType;
			recipeMessage.index = index;

			if (_amountInputField != null) {
				recipeMessage.amount = Convert.ToInt32 (_amountInputField.text);
			}

			if (_babyIdInputField != null) {
				recipeMessage.babyId = Convert.ToInt32 (_babyIdInputField.text);
			}

			// Outside wave levels waveId is not written and keeps whatever the passed message
			// already holds; both callers pass a freshly created message.
			if (_waveInputField != null && levelType == LevelType.LevelTypeWave) {
				recipeMessage.waveId = Convert.ToInt32 (_waveInputField.text);
			}

			// The sleepy bits are only written in mine levels; in other levels they stay as the
			// passed message holds them.
			if (_sleepyButton != null && levelType == LevelType.LevelTypeMine) {
				// Label to bits: "Yes" sets both the set bit and the state bit; "Maybe" sets the
				// set bit and clears the state bit; "No" clears both. Any label other than "No" or
				// "Yes" is treated as "Maybe".
				if (_sleepyButton.GetComponentInChildren<Text>().text != "No") {
					recipeMessage.recipeStateSet |= (int)Recipe.RecipeStateSet.RecipeStateSetSleepy;
					if (_sleepyButton.GetComponentInChildren<Text>().text == "Yes") {
						recipeMessage.recipeState |= (int)Recipe.RecipeState.RecipeStateSleepy;
					} else {	// Maybe
						recipeMessage.recipeState &= ~(int)Recipe.RecipeState.RecipeStateSleepy;
					}
				} else {
					recipeMessage.recipeStateSet &= ~(int)Recipe.RecipeStateSet.RecipeStateSetSleepy;
					recipeMessage.recipeState &= ~(int)Recipe.RecipeState.RecipeStateSleepy;
				}
			}

			if (_thirstyButton != null) {
				if (_thirstyButton.GetComponentInChildren<Text>().text != "No") {
					recipeMessage.recipeStateSet |= (int)Recipe.RecipeStateSet.RecipeStateSetThirsty;
					if (_thirstyButton.GetComponentInChildren<Text>().text == "Yes") {
						recipeMessage.recipeState |= (int)Recipe.RecipeState.RecipeStateThirsty;
					} else {	// Maybe
						recipeMessage.recipeState &= ~(int)Recipe.RecipeState.RecipeStateThirsty;
					}
				} else {
					recipeMessage.recipeStateSet &= ~(int)Recipe.RecipeStateSet.RecipeStateSetThirsty;
					recipeMessage.recipeState &= ~(int)Recipe.RecipeState.RecipeStateThirsty;
				}
			}

			if (_butterflyButton != null) {
				if (_butterflyButton.GetComponentInChildren<Text>().text != "No") {
					recipeMessage.recipeStateSet |= (int)Recipe.RecipeStateSet.RecipeStateSetButterfly;
					if (_butterflyButton.GetComponentInChildren<Text>().text == "Yes") {
						recipeMessage.recipeState |= (int)Recipe.RecipeState.RecipeStateButterfly;
					} else {	// Maybe
						recipeMessage.recipeState &= ~(int)Recipe.RecipeState.RecipeStateButterfly;
					}
				} else {
					recipeMessage.recipeStateSet &= ~(int)Recipe.RecipeStateSet.RecipeStateSetButterfly;
					recipeMessage.recipeState &= ~(int)Recipe.RecipeState.RecipeStateButterfly;
				}
			}

			if (_plateButton != null) {
				// Label text to plate value; a label outside the five names stores PlateNone.
				switch (_plateButton.GetComponentInChildren<Text>().text) {
					case "None":
						recipeMessage.plate = (int)Recipe.Plate.PlateNone;
						break;
					case "Normal":
						recipeMessage.plate = (int)Recipe.Plate.PlateNormal;
						break;
					case "Silver":
						recipeMessage.plate = (int)Recipe.Plate.PlateSilver;
						break;
					case "Gold":
						recipeMessage.plate = (int)Recipe.Plate.PlateGold;
						break;
					case "Holiday":
						recipeMessage.plate = (int)Recipe.Plate.PlateHoliday;
						break;
					default:
						recipeMessage.plate = (int)Recipe.Plate.PlateNone;
						break;
				}
			}
		}

		/// <summary>
		/// Sorts in place by ascending index; the callers sort a key snapshot so they can walk each
		/// dictionary in index order.
		/// </summary>
		private void RecipeListSort(List<RecipeAmountMessage> recipeList)
		{
			recipeList.Sort ((RecipeAmountMessage first, RecipeAmountMessage next) => {
				return first.index.CompareTo(next.index);
			});
		}

		/// <summary>
		/// Sums the entry counts of list positions 0 to waveId - 1 that ContainsIndex accepts.
		/// Example: waves of 2, 3 and 1 entries hold indices 0–1, 2–4 and 5; waveId 2 gives 2 + 3 =
		/// 5, so the new recipe takes index 5 and AddRecipe shifts the third wave's entry to 6.
		/// </summary>
		private int FindNewWaveIndex(int waveId)
		{
			int newIndex = 0;
			for (int i = 0; i < waveId; ++i) {
				if (Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.ContainsIndex(i)) {
					newIndex += Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[i].data.Count;
				}
			}
			return newIndex;
		}

		/// <summary>
		/// Counts every entry in every dictionary, so the new recipe is appended after all of them;
		/// with 3 recipes stored it gets index 3.
		/// </summary>
		private int FindNewRegularIndex()
		{
			int newIndex = 0;
			for (int i = 0; i < Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Count; ++i) {
				foreach (KeyValuePair<RecipeAmountMessage, int> entry in Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[i].data) {
					newIndex++;
				}
			}
			return newIndex;
		}

		/// <summary>
		/// Adds the form's recipe to the level. In wave levels, a wave number of 0 or less becomes
		/// 1 and the field is corrected to match. The wave text is parsed and the message built
		/// before any data is touched, so a parse failure leaves the level unchanged.
		/// </summary>
		private void AddRecipe()
		{
			LevelType levelType = Singleton<EditorBoardController>.Instance.editedLevel.goal.levelType;
			RecipeAmountMessage recipeMessage = new RecipeAmountMessage();
			RecipeAmountToIntDictionaryMessage recipeDictionaryMessage;

			if (levelType == LevelType.LevelTypeWave) {
				int waveId = Convert.ToInt32(_waveInputField.text);
				if (waveId <= 0) {
					_waveInputField.text = "1";
					waveId = 1;
				}
				int waveIndex = waveId - 1;

				// FindNewWaveIndex counts waves 0 to waveId - 1, which includes the target wave,
				// so the new entry goes at the end of its wave. In the example below it gets index
				// 4.
				ConstructRecipeMessage(levelType, recipeMessage, FindNewWaveIndex(waveId));

				if (Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Count > 0) {
					// Only waves after the target one get shifted. Each wave's keys are copied to
					// a list first because its dictionary is changed inside the loop, and each
					// entry is removed and re-added as a copy with index + 1.
					for (int i = Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Count - 1; i > waveIndex; i--) {
						List<RecipeAmountMessage> recipeDictionary = Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[i].data.Keys.ToList();
						RecipeListSort(recipeDictionary);

						for (int j = recipeDictionary.Count -1; j >= 0; j--) {
							RecipeAmountMessage tempMessage = new RecipeAmountMessage(recipeDictionary[j]);
							tempMessage.index++;
							Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[i].data.Remove(recipeDictionary[j]);
							Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[i].data.Add(tempMessage, tempMessage.amount);
						}
					}
				}

				// An existing wave takes the new entry directly; otherwise a new dictionary is
				// inserted at waveIndex. List.Insert throws ArgumentOutOfRangeException when
				// waveIndex exceeds the list count, for example wave 4 (waveIndex 3) when only two
				// waves exist.
				if (Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.ContainsIndex(waveIndex)) {
					recipeDictionaryMessage = Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[waveIndex];
					recipeDictionaryMessage.data.Add(recipeMessage, recipeMessage.amount);
				} else {
					recipeDictionaryMessage = new RecipeAmountToIntDictionaryMessage();
					recipeDictionaryMessage.data.Add(recipeMessage, recipeMessage.amount);
					Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Insert(waveIndex, recipeDictionaryMessage);
				}

			} else {
				// Outside wave levels every added recipe gets its own dictionary at the end of the
				// list, so its index equals the count of earlier entries.
				ConstructRecipeMessage(levelType, recipeMessage, FindNewRegularIndex());
				recipeDictionaryMessage = new RecipeAmountToIntDictionaryMessage();
				recipeDictionaryMessage.data.Add(recipeMessage, recipeMessage.amount);
				Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Add(recipeDictionaryMessage);
			}
		}

		/// <summary>
		/// Finds the entry whose index equals _updateIndex and replaces it with a message built
		/// from the form with the same index. The replacement stays in the same dictionary even if
		/// the wave field changed; only its waveId differs. If no entry matches, nothing changes.
		/// </summary>
		private void UpdateRecipe()
		{
			LevelType levelType = Singleton<EditorBoardController>.Instance.editedLevel.goal.levelType;

			for (int x = 0; x < Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Count; ++x) {
				foreach (KeyValuePair<RecipeAmountMessage, int> entry in Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data) {
					if (_updateIndex == entry.Key.index) {
						RecipeAmountMessage recipeMessage = new RecipeAmountMessage();
						ConstructRecipeMessage(levelType, recipeMessage, entry.Key.index);

						if (Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.ContainsKey(entry.Key)) {
							Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.Remove(entry.Key);
						}
						Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.Add(recipeMessage, recipeMessage.amount);
						// Returning right after the edit also stops the foreach, whose enumerator
						// would throw on its next step after its dictionary has been modified.
						return;
					}
				}
			}
		}

		/// <summary>
		/// SetAsLastSibling moves this panel to the end of its parent's children, which Unity UI
		/// draws on top.
		/// </summary>
		public void OnRecipesTabTapped()
		{
			Refresh ();
			this.GetRequiredComponent<RectTransform>().SetAsLastSibling ();
		}

		/// <summary>
		/// Tapping the loaded item again returns the form to add mode but keeps the field values;
		/// tapping another item loads it and switches to update mode.
		/// </summary>
		public void RecipeItemTapped(Button button, int index)
		{
			if (_addUpdateButton != null) {
				if (button == _currentItemButton) {
					_addUpdateButton.GetComponentInChildren<Text>().text = ADD_BUTTON_STR;
					_currentItemButton = null;
				} else {
					_addUpdateButton.GetComponentInChildren<Text>().text = UPDATE_BUTTON_STR;
					_currentItemButton = button;
					RecipeAmountMessage recipeMessage = GetElementData (index);
					SetupRecipe (recipeMessage);
				}
			}
		}

		/// <summary>
		/// Removes the entry with the given index, decrements every higher index in every
		/// dictionary and drops dictionaries left empty. Example: indices 0–4, delete 2, and 3 and
		/// 4 become 2 and 3. Dropping an empty wave moves every later wave down one list position.
		/// </summary>
		public void RecipeDeleteTapped(int index)
		{
			_addUpdateButton.GetComponentInChildren<Text>().text = ADD_BUTTON_STR;
			_currentItemButton = null;

			for (int x = 0; x < Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Count; ++x) {
				if (Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.ContainsIndex(x)) {
					// A sorted key snapshot is walked because the dictionary is changed inside the
					// loop; each shifted entry is removed and re-added as a copy with index - 1.
					List<RecipeAmountMessage> recipeDictionary = Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.Keys.ToList();
					RecipeListSort(recipeDictionary);

					foreach (RecipeAmountMessage entry in recipeDictionary) {
						if (entry.index == index) {
							if (Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.ContainsKey(entry)) {
								Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.Remove(entry);
							}
						} else if (entry.index > index) {
							RecipeAmountMessage tempMessage = new RecipeAmountMessage(entry);
							tempMessage.index--;
							Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.Remove(entry);
							Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.Add(tempMessage, tempMessage.amount);
						}
					}

					if (Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data.Count == 0) {
						Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.RemoveAt(x);
						// After RemoveAt the next dictionary has moved into position x, so x is
						// stepped back so that it is not skipped.
						x--;
					}
				}
			}

			_recipeCollectionView.ReloadData ();
		}

		public void SetCurrentButton(Button button)
		{
			_currentDropdownButton = button;
		}

		/// <summary>
		/// Any label other than the two constants only reloads the list.
		/// </summary>
		public void OnRecipeAddUpdateTapped()
		{
			if (_addUpdateButton.GetComponentInChildren<Text> ().text == ADD_BUTTON_STR) {
				AddRecipe ();
			} else if (_addUpdateButton.GetComponentInChildren<Text> ().text == UPDATE_BUTTON_STR) {
				UpdateRecipe ();
			}

			_recipeCollectionView.ReloadData ();
		}

		/// <summary>
		/// Copies the option's label onto the dropdown button; ConstructRecipeMessage parses those
		/// labels, so options must read exactly "Yes", "No", "Maybe", "None", "Normal", "Silver",
		/// "Gold" or "Holiday".
		/// </summary>
		public void OnDropdownItemTapped(Button button)
		{
			_currentDropdownButton.GetComponentInChildren<Text>().text = button.GetComponentInChildren<Text> ().text;
		}

		#endregion

		#region ICollectionViewDataProvider implementation

		/// <summary>
		/// Counts entries across all dictionaries; this must match the positions GetElementData can
		/// resolve, or the view asks for elements that return null.
		/// </summary>
		public int GetElementsCount()
		{
			int elements = 0;

			for (int x = 0; x < Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Count; ++x) {
				foreach (KeyValuePair<RecipeAmountMessage, int> entry in Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[x].data) {
					elements++;
				}
			}

			return elements;
		}

		/// <summary>
		/// Every element uses the same item prefab name, whatever its index.
		/// </summary>
		public string GetElementName(int index)
		{
			return "LevelEditorEditRecipesUIItem";
		}

		public string GetStandinName(int index)
		{
			return "----------";
		}

		/// <summary>
		/// Cells take the grid layout's cell size, and the zero flexible width and height keep
		/// every item at that fixed size.
		/// </summary>
		public Size GetElementSize(int index)
		{
			return new Size(_recipeLayout.cellSize.x, _recipeLayout.cellSize.y);
		}

		public Size GetElementMinSize(int index)
		{
			return new Size(_recipeLayout.cellSize.x, _recipeLayout.cellSize.y);
		}

		public int GetElementFlexibleWidth(int index)
		{
			return 0;
		}

		public int GetElementFlexibleHeight(int index)
		{
			return 0;
		}

		#endregion
	
		#region ICollectionElementCallbackSubscriber implementation

		/// <summary>
		/// Ignores elements of any other type; otherwise fetches the recipe at the item's Index,
		/// hands the item this controller and sets it up for the current level type.
		/// </summary>
		public void OnSetupElement(ICollectionViewElement element)
		{
			LevelEditorEditRecipesItem recipeItem = element as LevelEditorEditRecipesItem;

			if (recipeItem == null) {
				return;
			}

			RecipeAmountMessage recipeMessage = GetElementData(recipeItem.Index);

			recipeItem.Configure(this);
			recipeItem.Setup (Singleton<EditorBoardController>.Instance.editedLevel.goal.levelType, recipeMessage);
		}

		public void OnCleanupElement (ICollectionViewElement element)
		{
			LevelEditorEditRecipesItem recipeItem = element as LevelEditorEditRecipesItem;

			if (recipeItem == null) {
				return;
			}

			recipeItem.Reset();
		}

		#endregion

		/// <summary>
		/// Resolves a list position, not an index field: it walks the dictionaries in list order,
		/// each sorted by index, and returns the index-th key. Example: dictionaries of 2 and 3
		/// entries with index 3 give the second-smallest key of the second dictionary. The key's
		/// amount is overwritten with the dictionary's value before return; past the end it returns
		/// null.
		/// </summary>
		public RecipeAmountMessage GetElementData(int index)
		{
			int x = 0;
			for (int a = 0; a < Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes.Count; ++a) {
				List<RecipeAmountMessage> recipeDictionary = Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[a].data.Keys.ToList();
				RecipeListSort(recipeDictionary);

				foreach (RecipeAmountMessage entry in recipeDictionary) {
					if (x == index) {
						entry.amount = Singleton<EditorBoardController>.Instance.editedLevel.goal.recipes[a].data[entry];
						return entry;
					}
					x++;
				}
			}

			return null;
		}

		/// <summary>
		/// Clears the swatch container, then adds one swatch per key of RecipeTypeImages.
		/// </summary>
		private void PopulateRecipeTypes()
		{
			LevelEditUtils.ClearContainer (_recipeTypeContent);
			Recipe.RecipeType[] imageKeys = RecipeTypeImages.Keys.ToArray ();
			foreach (Recipe.RecipeType recipeType in imageKeys) {
				AddRecipeType (RecipeTypeImages [recipeType], recipeType);
			}
		}

		/// <summary>
		/// Loads the swatch prefab asynchronously; the callback captures imageName and recipeType,
		/// so each swatch's click sets _recipeType and the preview image to its own type. A null
		/// imageName clears the sprite and leaves _recipeType unchanged.
		/// </summary>
		private void AddRecipeType(string imageName, Recipe.RecipeType recipeType)
		{
			AppPrefabLoader.InstantiateOnObject(_recipeTypeContent, "LevelEditorSwatch", delegate(GameObject loadedObject) {
				Image image = loadedObject.GetComponentInChildren<Image>();
				if (imageName == null) {
					image.sprite = null;
				} else {
					image.AsyncLoadSprite(imageName);
				}
				
				Button button = loadedObject.GetComponentInChildren<Button>();
				button.onClick.AddListener (() => {
					if (imageName != null) {
						_recipeType = (int)recipeType;
						_recipeTypeImage.AsyncLoadSprite(imageName);
					} else {
						_recipeTypeImage.sprite = null;
					}
				});
			});
		}
	}
}
