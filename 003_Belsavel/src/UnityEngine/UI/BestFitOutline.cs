/*
 * Draws a text outline by applying the Shadow base class's offset four times, once for each
 * diagonal. When the Text uses best fit, the distance is scaled down so the outline thins along
 * with the shrunk font.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/BestFit Outline", 15)]
    public class BestFitOutline : Shadow
    {
        protected BestFitOutline() { }
        public override void ModifyVertices(List<UIVertex> verts)
        {
            if (!IsActive())
                return;

            var text = GetComponent<Text>();
            float best_scale = 1;

            if (text && text.resizeTextForBestFit)
            {
                float default_char_size = text.resizeTextMaxSize - 1;
                float scaled_char_size = text.cachedTextGenerator.fontSizeUsedForBestFit;

                // For example, a max size of 40 and a best-fit size of 26 give 26 / 39 ≈ 0.67, so
                // an effect distance of 1 becomes about 0.67. Without a Text, or without best fit,
                // the scale stays 1.
                best_scale = scaled_char_size / default_char_size;
            }

            var start = 0;
            var end = verts.Count;

            ApplyShadow(verts, effectColor, start, verts.Count, effectDistance.x * best_scale, effectDistance.y * best_scale);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, effectDistance.x * best_scale, -effectDistance.y * best_scale);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, -effectDistance.x * best_scale, effectDistance.y * best_scale);

            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, -effectDistance.x * best_scale, -effectDistance.y * best_scale);
        }
    }
}
