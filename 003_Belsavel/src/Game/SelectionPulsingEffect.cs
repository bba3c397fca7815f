/*
 * Pulses the material color of each renderer on this object and its children while selected, then
 * fades back to colorStart after deselection. The selection callbacks only flip IsPulsing. Update
 * moves a blend factor between 0 and 1 and applies the blended color.
 */
#region

using UnityEngine;

#endregion

namespace Belsavel.Game
{
    /// <summary>
    /// This monobehavior handles pulsing highlights. This component expects each child to have its own renderer, rather than one shared one.
    /// </summary>
    public class SelectionPulsingEffect : MonoBehaviour, Belsavel.InputHandling.ISelectionSubscriber
    {
        public Color colorStart = Color.black;
        public Color colorEnd = Color.gray;
        //cycles per second
        public float frequency = 1.0f;
        public float disableSpeed = 0.75f;
        float timer = 0;
        bool isPulsing = false;
        float lerp = 0;
        static float pi4 = 4.0f*Mathf.PI;
        bool IsPulsing
        {
            get
            {
                return isPulsing;
            }
            set
            {
                isPulsing = value;
                if(isPulsing)
                {
                    // Restarting at 0 makes each new pulse begin at blend 0.5, since sin 0 is 0.
                    timer = 0;
                }

            }
        }

        void Start()
        {
            // Both colors are shifted up by 1 per channel, so the default black becomes (1,1,1)
            // and gray becomes (1.5,1.5,1.5).
            colorStart = new Color(colorStart.r + 1, colorStart.g + 1, colorStart.b + 1, colorStart.a);
            colorEnd = new Color(colorEnd.r + 1, colorEnd.g + 1, colorEnd.b + 1, colorEnd.a);
        }

        public void OnManagedSelection()
        {
            this.IsPulsing = true;
        }

        public void OnManagedDeselection()
        {
            this.IsPulsing = false;
        }

        public bool IsActive()
        {
            return this.enabled;
        }

        void UpdateMaterials()
        {
            Renderer[] childRenderers = GetComponentsInChildren<Renderer>();
            if (childRenderers == null)
                return;

            foreach (var child in childRenderers)
            {
                child.material.color = Color.Lerp(colorStart, colorEnd, lerp);
            }
        }

        void Update()
        {
            // A frequency of 0 freezes the current color, including any fade in progress.
            if (frequency == 0)
            {
                return;
            }

            if (isPulsing == true)
            {
                timer += Time.deltaTime;
                // For example, with frequency 1 the sine is 1 at a timer of 0.125 s, so the blend
                // reaches colorEnd.
                lerp = Mathf.Sin(timer * pi4 * frequency)/2.0f + 0.5f;

                this.UpdateMaterials();
            }
            else
            {
                if (lerp != 0)
                {
                    // With the default speeds the blend drops by about 9.4 per second, so a full
                    // fade takes about 0.1 s. Clamping lands on exactly 0, which stops further
                    // material updates.
                    lerp = Mathf.Clamp(lerp - Time.deltaTime * pi4 * frequency * disableSpeed, 0.0f, 1.0f );
                    this.UpdateMaterials();
                }

            }
        }
    }

}
