/*
 * Converts colours between Unity RGB, HSV, CIE XYZ and CIE Lab, with hex and packed-integer
 * helpers. The three structs hold components plus alpha and convert implicitly through ColorUtils;
 * Lab reaches RGB only by way of XYZ. Byte and Color32 inputs are scaled to 0..1 first, and RGB to
 * XYZ undoes the sRGB curve and scales to 0..100 so XYZ lines up with the D65 white in kXMax,
 * kYMax and kZMax. Alpha is passed along untouched apart from byte scaling.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Belsavel.Core
{
    public struct ColorXYZ
    {
        public float x;
        public float y;
        public float z;

        public float a;

        /// <summary>
        /// Reference white that XYZToCIELab divides by and CIELabToXYZ multiplies back.
        /// </summary>
        public static float kXMax = 95.047f;
        public static float kYMax = 100f;
        public static float kZMax = 108.883f;

        public ColorXYZ(float x, float y, float z, float a)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format("XYZ({0}, {1}, {2}, {3})", x, y, z, a);
        }

        public static implicit operator ColorXYZ(Color color)
        {
            return ColorUtils.RGBToXYZ(color);
        }

        public static implicit operator ColorXYZ(Color32 color)
        {
            return ColorUtils.RGBToXYZ(color);
        }

        public static implicit operator Color(ColorXYZ colorXYZ)
        {
            return ColorUtils.XYZToRGB(colorXYZ);
        }

        public static ColorXYZ Lerp(ColorXYZ color1, ColorXYZ color2, float t)
        {
            float new_x = Mathf.Lerp(color1.x, color2.x, t);
            float new_y = Mathf.Lerp(color1.y, color2.y, t);
            float new_z = Mathf.Lerp(color1.z, color2.z, t);
            float new_a = Mathf.Lerp(color1.a, color2.a, t);
            return new ColorXYZ(new_x, new_y, new_z, new_a);
        }

        public static ColorXYZ LerpUnclamped(ColorXYZ color1, ColorXYZ color2, float t)
        {
            float new_x = Mathf.LerpUnclamped(color1.x, color2.x, t);
            float new_y = Mathf.LerpUnclamped(color1.y, color2.y, t);
            float new_z = Mathf.LerpUnclamped(color1.z, color2.z, t);
            float new_a = Mathf.LerpUnclamped(color1.a, color2.a, t);
            return new ColorXYZ(new_x, new_y, new_z, new_a);
        }
    }

    public struct ColorHSV
    {
        public float h;
        public float s;
        public float v;

        public float a;

        public ColorHSV(float h, float s, float v, float a = 1f)
        {
            this.h = h;
            this.s = s;
            this.v = v;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format("HSV({0}, {1}, {2}, {3})", h, s, v, a);
        }

        public static implicit operator ColorHSV(Color color)
        {
            return ColorUtils.RGBToHSV(color);
        }

        public static implicit operator ColorHSV(Color32 color)
        {
            return ColorUtils.RGBToHSV(color);
        }

        public static implicit operator Color(ColorHSV colorHSV)
        {
            return ColorUtils.HSVToRGB(colorHSV);
        }

        /// <summary>
        /// Hue is blended as a plain number with no wrap-around, so h 350 to 10 at t = 0.5 gives
        /// 180.
        /// </summary>
        public static ColorHSV Lerp(ColorHSV color1, ColorHSV color2, float t)
        {
            float new_h = Mathf.Lerp(color1.h, color2.h, t);
            float new_s = Mathf.Lerp(color1.s, color2.s, t);
            float new_v = Mathf.Lerp(color1.v, color2.v, t);
            float new_a = Mathf.Lerp(color1.a, color2.a, t);
            return new ColorHSV(new_h, new_s, new_v, new_a);
        }

        public static ColorHSV LerpUnclamped(ColorHSV color1, ColorHSV color2, float t)
        {
            float new_h = Mathf.LerpUnclamped(color1.h, color2.h, t);
            float new_s = Mathf.LerpUnclamped(color1.s, color2.s, t);
            float new_v = Mathf.LerpUnclamped(color1.v, color2.v, t);
            float new_a = Mathf.LerpUnclamped(color1.a, color2.a, t);
            return new ColorHSV(new_h, new_s, new_v, new_a);
        }
    }

    public class ColorUtils
    {
        public static ColorHSV RGBToHSV(Color color)
        {
            return RGBToHSV(color.r, color.g, color.b, color.a);
        }

        public static ColorHSV RGBToHSV(Color32 color)
        {
            return RGBToHSV(color.r, color.g, color.b, color.a);
        }

        /// <summary>
        /// Works on channels on the 0..1 scale. Value is the largest channel and saturation is the
        /// spread divided by it; hue is placed by which channel is largest, then scaled to degrees.
        /// E.g. (1, 0.5, 0): max 1, diff 1, s = 1, h = 0.5 × 60 = 30.
        /// </summary>
        public static ColorHSV RGBToHSV(float r, float g, float b, float a = 1f)
        {
            float min = Mathf.Min(r, g, b);
            float max = Mathf.Max(r, g, b);

            float v = max;
            float diff = max - min;

            float h, s;
            // Black (max near 0) returns hue and saturation 0 early, which also avoids dividing by
            // zero.
            if (!Mathf.Approximately(max, 0f))
            {
                s = diff / max;
            }
            else
            {
                s = 0f;
                h = 0f;

                return new ColorHSV(h, s, v, a);
            }

            //Hue
            if (Mathf.Approximately(r, max))
            {
                h = (g - b) / diff;
                // A grey has diff 0, so 0/0 gives NaN here and is replaced by hue 0; greys land in
                // this branch because r equals max.
                if (float.IsNaN(h))
                {
                    h = 0f;
                }
            }
            else if (Mathf.Approximately(g, max))
            {
                h = 2f + (b - r) / diff;
            }
            else
            {
                h = 4f + (r - g) / diff;
            }

            h *= 60f;
            // Red-dominant colours with b above g give a negative hue, wrapped into 0..360: (1, 0,
            // 0.5) gives -0.5 × 60 = -30, then 330.
            if (h < 0f)
            {
                h += 360f;
            }

            return new ColorHSV(h, s, v, a);
        }

        /// <summary>
        /// Scales bytes to 0..1 first; Color32 overloads land here, e.g. 255 becomes 1 and 128
        /// about 0.502.
        /// </summary>
        public static ColorHSV RGBToHSV(byte r, byte g, byte b, byte a = 255)
        {
            float rf = r / 255f;
            float gf = g / 255f;
            float bf = b / 255f;
            float af = a / 255f;

            return RGBToHSV(rf, gf, bf, af);
        }

        public static Color HSVToRGB(ColorHSV colorHSV)
        {
            return HSVToRGB(colorHSV.h, colorHSV.s, colorHSV.v, colorHSV.a);
        }

        /// <summary>
        /// Splits the hue circle into six 60° segments; within one, fraction moves one channel up
        /// (t) or down (q) while another sits at v and the third at the floor p. E.g. h 30, s 1, v
        /// 1: segment 0, fraction 0.5, p 0, t 0.5, giving (1, 0.5, 0).
        /// </summary>
        public static Color HSVToRGB(float h, float s, float v, float a)
        {
            if (Mathf.Approximately(s, 0f))
            {
                // With no saturation the colour is grayscale: skip the magic.
                return new Color(v, v, v, a);
            }

            // Form a segment scale.
            h /= 60f;

            // Retrieve segment.
            float r, g, b;
            int thisCase = Mathf.FloorToInt(h);
            float fraction = h - thisCase;
            float p = v * (1f - s);
            float q = v * (1f - s * fraction);
            float t = v * (1f - s * (1f - fraction));

            // Set the colour values!
            switch (thisCase)
            {
                case 0:
                    r = v;
                    g = t;
                    b = p;
                    break;
                case 1:
                    r = q;
                    g = v;
                    b = p;
                    break;
                case 2:
                    r = p;
                    g = v;
                    b = t;
                    break;
                case 3:
                    r = p;
                    g = q;
                    b = v;
                    break;
                case 4:
                    r = t;
                    g = p;
                    b = v;
                    break;
                // Segments outside 0..4, including 6 from h = 360 and negative ones from h below
                // 0, take the case-5 values.
                default:
                case 5:
                    r = v;
                    g = p;
                    b = q;
                    break;
            }

            return new Color(r, g, b, a);
        }

        public static ColorXYZ RGBToXYZ(Color color)
        {
            return RGBToXYZ(color.r, color.g, color.b, color.a);
        }

        public static ColorXYZ RGBToXYZ(Color32 color)
        {
            return RGBToXYZ(color.r, color.g, color.b, color.a);
        }

        /// <summary>
        /// Linearises each sRGB channel (linear below 0.04045, power curve above), scales it to
        /// 0..100 and applies the sRGB-to-XYZ matrix; a channel of 0.5 linearises to about 0.214.
        /// </summary>
        public static ColorXYZ RGBToXYZ(float r, float g, float b, float a = 1f)
        {
            Func<float, float> additionsOp = (input) =>
            {
                if (input > 0.04045f)
                {
                    input = Mathf.Pow((input + 0.055f) / 1.055f, 2.4f);
                }
                else
                {
                    input /= 12.92f;
                }

                return input;
            };

            //Additions
            r = additionsOp(r) * 100f;
            g = additionsOp(g) * 100f;
            b = additionsOp(b) * 100f;

            // Each row is a weighted sum of the linear channels; white (100, 100, 100) gives about
            // (95.05, 100, 108.9), matching kXMax, kYMax and kZMax.
            float x = r * 0.4124f + g * 0.3576f + b * 0.1805f;
            float y = r * 0.2126f + g * 0.7152f + b * 0.0722f;
            float z = r * 0.0193f + g * 0.1192f + b * 0.9505f;

            return new ColorXYZ(x, y, z, a);
        }

        public static ColorXYZ RGBToXYZ(byte r, byte g, byte b, byte a = 255)
        {
            float rf = r / 255f;
            float gf = g / 255f;
            float bf = b / 255f;
            float af = a / 255f;

            return RGBToXYZ(rf, gf, bf, af);
        }

        public static Color XYZToRGB(ColorXYZ colorXYZ)
        {
            return XYZToRGB(colorXYZ.x, colorXYZ.y, colorXYZ.z, colorXYZ.a);
        }

        /// <summary>
        /// Inverse of RGBToXYZ: scales XYZ back to 0..1, applies the inverse matrix, then
        /// re-applies the sRGB curve. Outputs are not clamped, so out-of-gamut input yields
        /// channels below 0 or above 1, and negative linear values go through the 12.92 branch.
        /// </summary>
        public static Color XYZToRGB(float x, float y, float z, float a = 1)
        {
            x /= 100f;
            y /= 100f;
            z /= 100f;

            float r = x * 3.2406f + y * (-1.5372f) + z * (-0.4986f);
            float g = x * (-0.9689f) + y * 1.8758f + z * 0.0415f;
            float b = x * 0.0557f + y * (-0.2040f) + z * 1.0570f;

            Func<float, float> divisionsOp = (input) =>
            {
                if (input > 0.0031308f)
                {
                    input = 1.055f * Mathf.Pow(input, (1f / 2.4f)) - 0.055f;
                }
                else
                {
                    input *= 12.92f;
                }

                return input;
            };

            //Divisions
            r = divisionsOp(r);
            g = divisionsOp(g);
            b = divisionsOp(b);
            
            return new Color(r, g, b, a);
        }

        public static ColorCIELab XYZToCIELab(ColorXYZ colorXYZ)
        {
            return XYZToCIELab(colorXYZ.x, colorXYZ.y, colorXYZ.z, colorXYZ.a);
        }

        /// <summary>
        /// Normalises by the reference white, applies the Lab function (cube root above 0.008856,
        /// 7.787·t + 16/116 below) and forms L from y, a from x − y and b from y − z. White
        /// (95.047, 100, 108.883) normalises to 1 on each axis and gives L 100, a 0, b 0.
        /// </summary>
        public static ColorCIELab XYZToCIELab(float x, float y, float z, float alpha)
        {
            x /= ColorXYZ.kXMax;
            y /= ColorXYZ.kYMax;
            z /= ColorXYZ.kZMax;

            Func<float, float> op = (input) =>
            {
                if (input > 0.008856f)
                {
                    input = Mathf.Pow(input, (1f / 3f));
                }
                else
                {
                    input = (7.787f * input) + (16f / 116f);
                }
                
                return input;
            };

            x = op(x);
            y = op(y);
            z = op(z);

            float calcL = (116f * y) - 16f;
            float calcA = 500f * (x - y);
            float calcB = 200f * (y - z);

            return new ColorCIELab(calcL, calcA, calcB, alpha);
        }

        public static ColorXYZ CIELabToXYZ(ColorCIELab cieLab)
        {
            return CIELabToXYZ(cieLab.L, cieLab.a, cieLab.b, cieLab.alpha);
        }

        /// <summary>
        /// Inverse of XYZToCIELab: rebuilds the three f values from L, a and b, undoes the Lab
        /// function and multiplies by the reference white. The threshold is tested on the cube,
        /// mirroring the forward split on the normalised value; L 100, a 0, b 0 gives f 1 on each
        /// axis and returns the white point.
        /// </summary>
        public static ColorXYZ CIELabToXYZ(float L, float a, float b, float alpha)
        {
            float cache_y = (L + 16f) / 116f;
            float cache_x = (a / 500f) + cache_y;
            float cache_z = cache_y - (b / 200f);

            Func<float, float> op = (input) =>
            {
                var outOp = Mathf.Pow(input, 3f);
                if (outOp > 0.008856f)
                {
                    input = outOp;
                }
                else
                {
                    input = (input - 16f / 116f) / 7.787f;
                }

                return input;
            };
            
            cache_x = op(cache_x) * ColorXYZ.kXMax;
            cache_y = op(cache_y) * ColorXYZ.kYMax;
            cache_z = op(cache_z) * ColorXYZ.kZMax;
            
            return new ColorXYZ(cache_x, cache_y, cache_z, alpha);
        }

        /// <summary>
        /// The colour follows string.GetHashCode, so equal strings map to the same colour wherever
        /// that hash is the same.
        /// </summary>
        public static string ConvertStringToHexString(string input)
        {
            int idHash = input.GetHashCode();
            return ConvertHashCodeToHexString(idHash);
        }

        /// <summary>
        /// Uses bits 16–23 as red, bits 8–15 as green clamped to 0x9B..0xFF, and the low byte as
        /// blue; the top byte is ignored. E.g. 0x12345678 gives red 0x34, green 0x56 raised to 0x9B
        /// and blue 0x78, so "#349B78".
        /// </summary>
        public static string ConvertHashCodeToHexString(int hashCode)
        {
            int r = (hashCode & 0xFF0000) >> 16;
            int g = Mathf.Clamp((hashCode & 0x00FF00) >> 8, 0x9B, 0xFF);
            int b = (hashCode & 0x0000FF);
            return string.Format("#{0}{1}{2}", r.ToString("X2"), g.ToString("X2"), b.ToString("X2"));
        }

        /// <summary>
        /// Removes every "0x" and "#", then reads hex pairs as RGB, with a fourth pair as alpha
        /// only when exactly eight digits remain; otherwise alpha is 255. E.g. "#FF8000" gives
        /// (255, 128, 0, 255). Fewer than six digits makes Substring throw, and byte.Parse throws
        /// on non-hex pairs.
        /// </summary>
        public static Color32 HexStringToColor(string hex)
        {
            hex = hex.Replace("0x", string.Empty);
            hex = hex.Replace("#", string.Empty);

            byte alpha = 255;
            byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
            byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
            byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
            if (hex.Length == 8)
            {
                alpha = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
            }
            return new Color32(r, g, b, alpha);
        }

        /// <summary>
        /// Reads the int as RGBA from the high byte down; each cast keeps the low 8 bits, so sign
        /// extension from &gt;&gt; on negative values does not matter. E.g. bit pattern 0xFF0000FF
        /// gives opaque red (255, 0, 0, 255).
        /// </summary>
        public static Color32 MakeFromPackedInt(int packedInt)
        {
            var r = (byte)(packedInt >> 24);
            var g = (byte)(packedInt >> 16);
            var b = (byte)(packedInt >> 8);
            var a = (byte)(packedInt);
            return new Color32(r, g, b, a);
        }
    }
}
