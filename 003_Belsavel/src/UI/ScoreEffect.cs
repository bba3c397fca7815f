/*
 * Animates a numeric score label. AddScore raises the target value. Each frame, Update eases the
 * displayed value toward the target and writes it out with thousands separators. ForceSetScore
 * jumps both values at once, and pressing DebugAddScore adds a random amount of up to 1000.
 */
using UnityEngine;

namespace Belsavel.UI {
    [RequireComponent(typeof(FontController))]
    public class ScoreEffect : MonoBehaviour
    {
        private FontController _textCache;
        
        public KeyCode DebugAddScore = KeyCode.A;

        private float _curScore;
        private float _desiredScore;

        [Range(0.1f,10f)]
        public float Speed = 1f;

        public float Score { get { return _desiredScore; } }

        // Use this for initialization
        void Start()
        {
            _textCache = GetComponent<FontController>();
            if (!_textCache)
            {
                Destroy(this);
                return;
            }

            _textCache.text = "0";
        }
        
        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(DebugAddScore))
                AddScore(Random.value * 1000f);

            // Once the display has reached the target, the frame does no work.
            if (_curScore == _desiredScore) return;

            _curScore = Mathf.Lerp(_curScore, _desiredScore, Time.deltaTime * Speed);
            // Lerp only closes in on the target, so the value snaps once it is within 1: 99.5
            // toward 100 becomes 100. If the target has dropped below the current value, this
            // check passes at once, so decreases snap instead of easing.
            if (_curScore > _desiredScore - 1f) _curScore = _desiredScore;

            SetScore(_curScore);
        }

        public void AddScore(float val)
        {
            _desiredScore += val;
        }

        public void SetScore(float val)
        {
            // "#,0" rounds and groups digits: 12345.6 is shown as "12,346".
            _textCache.text = _curScore.ToString("#,0");
        }

        public void ForceSetScore(float val)
        {
            _curScore = val;
            _desiredScore = val;
            SetScore(_curScore);
        }
    }

}
