/*
 * Animates one newly won animal. Fly plays the cell's two tweens over the given delay, then hides
 * the star burst, plays a collect sound, moves the cell along a Bezier curve to a local position
 * over FLY_TIME, and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.UI {
  public class LevelWinAnimalCell : MonoBehaviour {
    public Image animalImage;
    [SerializeField] private TweenController _tweenController = null;
    [SerializeField] private Image _starBurstImage = null;
    [SerializeField] private TweenController _starBurstTweenController = null;

    public static float FLY_TIME = 1.0f;
    public static float FLY_INITIAL_DELAY = 0.5f;

    public IEnumerator Fly(float delay, Vector3 position) {
      // Both tweens last exactly the delay, so they finish as the flight begins.
      this._tweenController.DurationInSeconds = delay;
      this._tweenController.Play();

      this._starBurstTweenController.DurationInSeconds = delay;
      this._starBurstTweenController.Play();

      yield return new WaitForSeconds(delay);

      this._starBurstImage.enabled = false;

      if(!gameObject.activeSelf) {
        gameObject.SetActive(true);
      }

      AudioController.Instance.PlaySFX("sfx_level_baby_collect.wav");
      AnimationBezierCurve curve = gameObject.AddComponent<AnimationBezierCurve>();
      if(curve != null) {
        curve.useLocalPosition = true;
        curve.StartAnimation(position, LevelWinAnimalCell.FLY_TIME, 0, null);
      }

      // After destruction, list entries holding this cell compare equal to null, which
      // LevelWinView checks for.
      yield return new WaitForSeconds(LevelWinAnimalCell.FLY_TIME);
      Destroy(gameObject);
    }
  }
}
