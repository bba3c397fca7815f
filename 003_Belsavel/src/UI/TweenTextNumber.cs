/*
 * Shows an integer that counts from Source to Target in a FontController text. UpdateTween shapes
 * the clip time with the curve, interpolates, and rounds the result. It then formats the number
 * with textFormatter if one is set, or with ToString otherwise. If a key is set, that text is
 * finally passed through AppStrings.
 */
namespace Belsavel.UI
{
    using UnityEngine;
    using Core;

    [RequireComponent(typeof(FontController))]
    public class TweenTextNumber : TweenBase, ITargetable<int>
    {
        public delegate string TextFormatterDelegate(float value);

        [SerializeField]
        private FontController _text = null;
        [SerializeField]
        private int _source = 0;
        [SerializeField]
        private int _target = 0;
        [SerializeField]
        private AnimationCurve _curve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
        [SerializeField]
        private string _appStringKey = null;

        /// <summary>
        /// Receives the already rounded integer, widened to float.
        /// </summary>
        public TextFormatterDelegate textFormatter = null;

        public int Source
        {
            get
            {
                return this._source;
            }
            set
            {
                this._source = value;
            }
        }

        public int Target
        {
            get
            {
                return this._target;
            }
            set
            {
                this._target = value;
            }
        }

        public override void UpdateTween(float clipTime)
        {
            base.UpdateTween(clipTime);

            // Without a text component nothing is shown, but the base update has already run.
            if (this._text == null)
            {
                return;
            }

            var curvedTime = this._curve.Evaluate(clipTime);
            // Example: Source 0, Target 10, curve value 0.46 gives 4.6, which rounds to 5. Lerp
            // clamps its factor, so a curve overshoot cannot go past Target. Mathf.Round sends .5
            // to the even number, so 2.5 becomes 2.
            var value = (int)Mathf.Round(Mathf.Lerp(this.Source, this.Target, curvedTime));

            var resultString = string.Empty;
            if (this.textFormatter != null)
            {
                resultString = this.textFormatter(value);
            }
            else
            {
                resultString = value.ToString();
            }

            if (!string.IsNullOrEmpty(this._appStringKey))
            {
                // The formatted number goes to AppStrings together with the key, and the lookup
                // result replaces the text.
                resultString = AppStrings.Instance.StringForKey(this._appStringKey, resultString);
            }

            this._text.text = resultString;
        }
    }
}
