/*
 * Stores a CIE L*a*b* colour plus alpha and converts implicitly to and from Unity colours. Every
 * conversion passes through ColorXYZ: Color or Color32 to XYZ to Lab, and Lab to XYZ to Color;
 * there is no conversion back to Color32. Lerp and LerpUnclamped blend each channel, alpha
 * included, independently.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public struct ColorCIELab
    {
        public float L;
        public float a;
        public float b;

        public float alpha;

        public ColorCIELab(float L, float a, float b, float alpha)
        {
            this.L = L;
            this.a = a;
            this.b = b;
            this.alpha = alpha;
        }

        public override string ToString()
        {
            return string.Format("CIELab({0}, {1}, {2}, {3})", L, a, b, alpha);
        }

        public static implicit operator ColorCIELab(ColorXYZ colorXYZ)
        {
            return ColorUtils.XYZToCIELab(colorXYZ);
        }

        public static implicit operator ColorCIELab(Color color)
        {
            return ColorUtils.XYZToCIELab((ColorXYZ)color);
        }

        public static implicit operator ColorCIELab(Color32 color)
        {
            return ColorUtils.XYZToCIELab((ColorXYZ)color);
        }

        public static implicit operator ColorXYZ(ColorCIELab colorCIELab)
        {
            return ColorUtils.CIELabToXYZ(colorCIELab);
        }

        /// <summary>
        /// The result is not clamped, so Lab values outside the sRGB gamut give channels below 0 or
        /// above 1.
        /// </summary>
        public static implicit operator Color(ColorCIELab colorCieLab)
        {
            return ColorUtils.XYZToRGB((ColorXYZ)colorCieLab);
        }

        public static ColorCIELab Lerp(ColorCIELab color1, ColorCIELab color2, float t)
        {
            // Mathf.Lerp clamps t to 0..1, so t outside that range returns an endpoint.
            float new_L = Mathf.Lerp(color1.L, color2.L, t);
            float new_a = Mathf.Lerp(color1.a, color2.a, t);
            float new_b = Mathf.Lerp(color1.b, color2.b, t);
            float new_alpha = Mathf.Lerp(color1.alpha, color2.alpha, t);
            return new ColorCIELab(new_L, new_a, new_b, new_alpha);
        }

        /// <summary>
        /// t is not clamped, so t = 2 extrapolates past color2, e.g. L 20 to 40 gives 60.
        /// </summary>
        public static ColorCIELab LerpUnclamped(ColorCIELab color1, ColorCIELab color2, float t)
        {
            float new_L = Mathf.LerpUnclamped(color1.L, color2.L, t);
            float new_a = Mathf.LerpUnclamped(color1.a, color2.a, t);
            float new_b = Mathf.LerpUnclamped(color1.b, color2.b, t);
            float new_alpha = Mathf.LerpUnclamped(color1.alpha, color2.alpha, t);
            return new ColorCIELab(new_L, new_a, new_b, new_alpha);
        }
    }
}
