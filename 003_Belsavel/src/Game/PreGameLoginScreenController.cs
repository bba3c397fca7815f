/*
 * Handles the pre-game login screen buttons. Both paths record that Facebook was declined. Players
 * with no level-1 progress drop the screen at once; others get the world map view and a fading
 * screen.
 */
using UnityEngine;
using System;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Social;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
    public class PreGameLoginScreenController
    {
        public string _prefabName = "PreGameLoginScreen";
        public GameObject rootGameObject;
        public GameObject currentView;

        public void ConnectToFacebook(GameObject gameObject) {
            // GoToGame runs before Login, so declining is recorded and the screen is removed even
            // when the player then logs in.
            GoToGame(gameObject);
            AppFacebookHelper.Instance.Login();
        }

        public void GoToGame(GameObject gameObject) {
            AppFacebookHelper.Instance.DeclinedToConnectToFacebook();
            
            if(ShouldGoDirectlyIntoGame()) {
                // The screen's parent object is destroyed, not the passed object itself.
                UnityEngine.Object.Destroy(gameObject.transform.parent.gameObject);
            }
            else {
                WorldMapViewController.Present(new WorldMapViewController());
                gameObject.transform.parent.gameObject.AddComponent<FadeOutAndSelfDestruct>();
            }
        }

        public bool ShouldGoDirectlyIntoGame() {
            return !PuzzleLevelProgressDictionary.Instance.HasProgress(1);
        }
    }
}
