/*
 * Shows one level entry in the editor's load list. Setup fills the level, world and type texts and
 * tints the image by level type, while Reset blanks the texts and turns the image white. A tap
 * reports the stored level id to the controller supplied through Configure. Configure must run
 * before OnTap, because _controller is used without a null check.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;

namespace Belsavel.GameEditor
{
    public class LevelEditorLoadItem : MonoBehaviour, IConfigurable<LevelEditorLoadUIController>, ICollectionViewElement
    {
        [SerializeField]
        Image _image;

        [SerializeField]
        Text _levelText;

        [SerializeField]
        Text _worldText;

        [SerializeField]
        Text _typeText;
        
        LevelEditorLoadUIController _controller;
        
        /// <summary>
        /// Id set by Setup and sent on tap; Reset puts it back to 0.
        /// </summary>
        int _levelId;

        public void Setup(int levelId, int worldId, LevelType type)
        {
            _levelId = levelId;
            
            // Each UI reference is optional, so any unassigned field is simply skipped.
            if(_levelText != null) _levelText.text = levelId.ToString();
            if(_worldText != null) _worldText.text = worldId.ToString();
            if(_typeText != null) _typeText.text = type.ToString();

            Color c = Color.green;

            // The initial green is always overwritten; for example, FENCE gives yellow and any
            // unlisted type gives grey.
            switch(type)
            {
                case LevelType.RING:
                    c = Color.cyan;
                    break;
                case LevelType.GROWING:
                    c = Color.green;
                    break;
                case LevelType.FENCE:
                    c = Color.yellow;
                    break;
                case LevelType.MONSTER:
                    c = Color.blue;
                    break;
                case LevelType.HERO:
                    c = Color.magenta;
                    break;
                default:
                    c = Color.grey;
                    break;
            }

            if(_image != null) _image.color = c;
        }
        
        /// <summary>
        /// Undoes what Setup wrote, leaving empty texts and a white image.
        /// </summary>
        public void Reset()
        {
            _levelId = 0;
            
            if(_levelText != null) _levelText.text = string.Empty;
            if(_worldText != null) _worldText.text = string.Empty;
            if(_typeText != null)  _typeText.text = string.Empty;
            if(_image != null) _image.color = Color.white;
        }

        public void OnTap()
        {
            _controller.OnLevelItemTapped(_levelId);
        }

        public void Configure(LevelEditorLoadUIController controller)
        {
            _controller = controller;
        }

        public int Index { get; set; }
    }
}
