/*
 * Shows the out-of-moves offer after a lost level. Configure fills the extra-moves cost, the
 * remaining-goal subheader and the favor amount, and starts a fifteen-second countdown that Update
 * draws as text plus an eight-frame sprite animation. The buttons forward to the
 * LevelCompletionViewController through coroutines to add moves, lose the level, or connect to
 * Facebook and add moves. The currency store refreshes the favor amount after a purchase.
 */
using UnityEngine;
using System.Collections;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.UI {

  public class LevelLoseUpsellView : MonoBehaviour, Belsavel.Core.IConfigurable<LevelCompletionViewController> {
    [SerializeField] private FontController _boostCostText = null;

    [SerializeField] private FontController _fbBoostAmountText = null;
    [SerializeField] private FontController _fbBoostCostText = null;
    [SerializeField] private FontController _fbGemBonusText = null;

    [SerializeField] private GameObject _facebookView = null;
    [SerializeField] private GameObject _nonFacebookView = null;

    [SerializeField] private FontController _subheaderText = null;
    [SerializeField] private UnityEngine.UI.Image _countdownTimer = null;
    [SerializeField] private FontController _countdownText = null;
    [SerializeField] private FontController _favorAmount = null;

    private LevelCompletionViewController _controller = null;

    /// <summary>
    /// Each counted second plays through this many anim_countdown frames; the whole countdown lasts
    /// COUNTDOWN_NUMBER_OF_SECONDS.
    /// </summary>
    private static int COUNTDOWN_FRAMES_PER_SECOND = 8;
    private static int COUNTDOWN_NUMBER_OF_SECONDS = 15;

    private float countdownStartTime = 0.0f;
    /// <summary>
    /// -1 matches no real second or frame, so the first Update always draws the text and a frame.
    /// </summary>
    private int currentCountdownTime = -1;
    private int currentCountdownFrame = -1;

    public void Configure(LevelCompletionViewController inputController) {
      this._controller = inputController;

      // Only the non-Facebook layout is shown, and Configure does not fill the Facebook texts.
      this._facebookView.SetActive(false);
      this._nonFacebookView.SetActive(true);

      this._boostCostText.text = this._controller.GetExtraMovesCost().ToString();

      int wasp = Singleton<AppGameController>.Instance.PuzzleGame.WinCondition.WinConditionRemaining();

      string singularString = global::Singleton<Belsavel.Core.AppStrings>.Instance.StringForKey("LEVEL_LOSE:BABIES_LEFT:SINGULAR");
      string pluralString = global::Singleton<Belsavel.Core.AppStrings>.Instance.StringForKey("LEVEL_LOSE:BABIES_LEFT:PLURAL");
      string fString;
      // Exactly one remaining uses the singular string. Any other count, zero included, uses the
      // plural, and either string is formatted with the count.
      if(wasp == 1) {
        fString = singularString;
      } else {
        fString = pluralString;
      }
      this._subheaderText.text = string.Format(fString, wasp);

      // The countdown is measured in Time.time from this Configure call.
      countdownStartTime = Time.time;

      UpdateFavorAmount();
    }

    public void BoostButtonPressed() {
      // The zero-second wait still moves the AddMoves call into a coroutine instead of running it
      // directly in the button handler; the other two buttons work the same way.
      StartCoroutine(AddMovesWithDelay(0f));
    }

    IEnumerator AddMovesWithDelay(float time) {
      yield return new WaitForSeconds(time);
      this._controller.AddMoves();
    }

    public void GiveUpButtonPressed() {
      StartCoroutine(LoseLevelWithDelay(0f));
    }

    IEnumerator LoseLevelWithDelay(float time) {
      yield return new WaitForSeconds(time);
      this._controller.LoseLevel();
    }

    public void UpsellFacebookConnectButtonPressed() {
      StartCoroutine(FacebookConnectWithDelay(0.0f));
    }

    IEnumerator FacebookConnectWithDelay(float time) {
      yield return new WaitForSeconds(time);
      this._controller.FacebookConnectAndAddMoves();
    }

    void Update () {
      var now = Time.time;

      // Whole seconds left, rounded up and floored at zero: 2.3 s after the start gives
      // ceiling(12.7) = 13, and anything from 15 s onward gives 0.
      int currentSecond = (int)System.Math.Max(System.Math.Ceiling(LevelLoseUpsellView.COUNTDOWN_NUMBER_OF_SECONDS - (now - this.countdownStartTime)), 0);
      // At zero, the frame-0 image and the text are each set once, and every later Update returns
      // here.
      if(currentSecond == 0) {
        if(this.currentCountdownFrame != 0) {
          Belsavel.Core.SpriteBehaviourExtensions.AsyncLoadSprite(this._countdownTimer, "anim_countdown_0.png");
          this.currentCountdownFrame = 0;
        }

        if(this.currentCountdownTime != 0) {
          this._countdownText.text = string.Format("{0}", currentSecond);
          this.currentCountdownTime = 0;
        }
        return;
      }

      // On the first Update of a new second, the text changes and the last frame,
      // anim_countdown_8, is shown.
      if(currentSecond != this.currentCountdownTime) {
        this.currentCountdownTime = currentSecond;
        this._countdownText.text = string.Format("{0}", currentSecond);

        string imageName = string.Format("anim_countdown_{0}.png", LevelLoseUpsellView.COUNTDOWN_FRAMES_PER_SECOND);
        Belsavel.Core.SpriteBehaviourExtensions.AsyncLoadSprite(this._countdownTimer, imageName);
        this.currentCountdownFrame = LevelLoseUpsellView.COUNTDOWN_FRAMES_PER_SECOND;
      } else {
        // Here 15 - currentSecond counts the seconds already elapsed (2 at 2.3 s), so
        // wholeSecondsThisSession is the fraction into the current second, 0.3. Then frameToDraw =
        // floor(0.3 * 8) = 2 loads anim_countdown_3. Frames 0 to 7 load images 1 to 8.
        float secondsRemaining = LevelLoseUpsellView.COUNTDOWN_NUMBER_OF_SECONDS - currentSecond;
        float wholeSecondsThisSession = now - (countdownStartTime + secondsRemaining);
        int frameToDraw = (int)System.Math.Floor(wholeSecondsThisSession * LevelLoseUpsellView.COUNTDOWN_FRAMES_PER_SECOND);
        if(frameToDraw != this.currentCountdownFrame) {
          string imageName = string.Format("anim_countdown_{0}.png", frameToDraw + 1);
          Belsavel.Core.SpriteBehaviourExtensions.AsyncLoadSprite(this._countdownTimer, imageName);
          this.currentCountdownFrame = frameToDraw;
        }
      }
    }

    public void UpdateFavorAmount() {
      // Called from Configure and after a store purchase, so the shown favor amount follows the
      // user's current value.
      this._favorAmount.text = global::Singleton<Belsavel.Core.UserInfo>.Instance.FavorAmount.ToString();
    }

    public void ShowCurrencyStore() {
      CurrencyShopViewController controller = new CurrencyShopViewController();
      controller.dialogPrefabName = "GemStoreDialog";
      controller.normalItemViewPrefabName = "CurrencyItemView";
      controller.saleItemViewPrefabName = "CurrencySaleItemView";
      controller.PostPurchaseSuccessAction = () => this.UpdateFavorAmount();
      // The store opens with immediate presentation, and only a successful purchase refreshes the
      // favor amount.
      CurrencyShopViewController.Present(controller, ViewPresentation.Immediate);
    }

  }
}
