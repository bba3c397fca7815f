/*
 * Starts a level launched from the editor and leads back to the editor afterwards. Start reads the
 * level and any edits stored in SavedState and hands the level to the application controller.
 * GoToEditorScene loads the scene named in SavedState.postGameScene. The two editor variants of
 * the mining recipe tile properties draw their meshes with a faded gray shader.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Puzzle;
using UnityEngine;
using Belsavel.Core.Initialization;
using Belsavel.Studio;
using Belsavel.Levels;

namespace Belsavel.GameEditor
{
	public class EditorGameLoader : MonoBehaviour
	{
        public int selectedLevel;
        public ApplicationController app;

		// Use this for initialization
		void Start()
		{
            // With no edited slots and no edited tutorial, the stored level is played unchanged.
            // Otherwise a new level message is built from it. It takes the edited slots only when
            // there are any, and the edited tutorial when one is set, else the stored tutorial.
            SavedState save = Singleton<SavedState>.Instance;
            PuzzleLevelDataDictionary levels = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance;
            AppLevelDataMessage context = levels[save.selectedLevel] as AppLevelDataMessage;

            if (save.editedLevel.slots.Count == 0 && save.editedTutorial == null)
            {
                app.TransitionToGame(context, 1);
            }
            else
            {
                var level = new AppLevelDataMessage(context);
                if (save.editedLevel.slots.Count > 0)
                {
                    level.SetAppLevel(new AppLevelMessage(save.editedLevel));
                }
                level.tutorial = save.editedTutorial ?? context.tutorial;

                app.TransitionToGame(level, 1);
            }
		}

        public void GoToEditorScene()
        {
            // PlayLevel sets this to the editor scene before switching scenes.
            SceneManagerUtils.LoadScene(Singleton<SavedState>.Instance.postGameScene);
        }
	}

    /// <summary>
    /// Editor variant of the breakable mining recipe that shows its mesh faded.
    /// </summary>
    public class EditorTilePrimaryPropertyBreakableMiningRecipe : TilePrimaryPropertyBreakableMiningRecipe
    {
        protected override MeshRenderer Renderer
        {
            get
            {
                // The renderer is fetched from the prefab's children on first use. The shader is
                // replaced only when it is not already the alpha blended particle shader, so later
                // reads leave the material alone. The tint is gray with alpha 0.2.
                if(_renderer == null && _prefabGameObject != null){
                    _renderer = this._prefabGameObject.GetComponentInChildren<MeshRenderer>();
                }
                
                if (!_renderer.material.shader.name.Equals("Particles/Alpha Blended")){
                    _renderer.material.shader = Shader.Find("Particles/Alpha Blended");
                    Color color = Color.gray;
                    color.a = 0.2f;
                    _renderer.material.SetColor("_TintColor", color);
                }
                
                return _renderer;
            }
        }
    }

    /// <summary>
    /// Same faded renderer as the breakable variant, for the super breakable recipe.
    /// </summary>
    public class EditorTilePrimaryPropertySuperBreakableMiningRecipe : TilePrimaryPropertySuperBreakableMiningRecipe
    {
        protected override MeshRenderer Renderer
        {
            get
            {
                if (_renderer == null && _prefabGameObject != null)
                {
                    _renderer = this._prefabGameObject.GetComponentInChildren<MeshRenderer>();
                }

                if (!_renderer.material.shader.name.Equals("Particles/Alpha Blended"))
                {
                    _renderer.material.shader = Shader.Find("Particles/Alpha Blended");
                    Color color = Color.gray;
                    color.a = 0.2f;
                    _renderer.material.SetColor("_TintColor", color);
                }

                return _renderer;
            }
        }
    }
}
