/*
 * Debug buttons that switch the world map camera and the UI camera between normal rendering and a
 * replacement shader for overdraw or texel density. Each camera is looked up by name on every
 * press. Four flags record which mode is on for each camera, and pressing the active mode's button
 * again resets that camera. Texel mode first builds a shared texture with one color per mip level
 * and publishes it as a global shader texture.
 */
using UnityEngine;

namespace Belsavel.Core
{
public class DebugShadersView : MonoBehaviour 
{


    /// <summary>
    /// At press time the cameras must exist as GameObjects with exactly these names and must carry
    /// a Camera component.
    /// </summary>
    private const string _worldmapCameraName = "WorldMapCamera";
    private const string _uiCameraName = "UI Camera";

    //paths to shaders
    private const string _overdrawShaderPath = "Custom/Debug/Overdraw";
    private const string _texelShaderPath = "Custom/Debug/Texel Density";

    //texel texture name
    private const string _globalTexelTextureName = "_SceneViewMipcolorsTexture";

    
    //bool enables 
    private bool _overdrawWorldOn = false;
    /// <summary>
    /// Within one camera, turning one mode on clears the other mode's flag. resetShaders clears all
    /// four flags at once, including those of the camera it does not reset.
    /// </summary>
    private bool _texelWorldOn = false;
    private bool _overdrawUIOn = false;
    private bool _texelUIOn = false;


    //texture
    public static Texture2D s_MipColorsTexture;
    
	
    /// <summary>
    /// Builds the texture only once: a live static texture makes it return at once, and Unity's
    /// bool conversion treats a destroyed texture as missing, which causes a rebuild.
    /// </summary>
    private static void CreateMipColorsTexture()
    {
        if (s_MipColorsTexture)
        {
           return;
        }

        // A 32x32 texture with mipmaps has six levels (32, 16, 8, 4, 2, 1), so the loop below
        // fills all six, one color each.
        s_MipColorsTexture = new Texture2D(32, 32, TextureFormat.ARGB32, true);
        // HideAndDontSave keeps the texture out of the hierarchy, so it is neither saved nor
        // unloaded with scenes.
        s_MipColorsTexture.hideFlags = HideFlags.HideAndDontSave;
        Color[] colors = new Color[6];
        colors[0] = new Color(0.0f, 0.0f, 1.0f, 0.80f);
        colors[1] = new Color(0.0f, 0.5f, 1.0f, 0.40f);
        colors[2] = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        colors[3] = new Color(1.0f, 0.7f, 0.0f, 0.20f);
        colors[4] = new Color(1.0f, 0.3f, 0.0f, 0.6f);
        colors[5] = new Color(1.0f, 0.0f, 0.0f, 0.80f);

        int mipLevel = Mathf.Min(6, s_MipColorsTexture.mipmapCount);
        // Set up texture.
        for (int i = 0; i < mipLevel; ++i)
        {
            // Worked example: for level 3, the size is 32 >> 3 = 4, giving 4x4 = 16 pixels. The
            // Max with 1 keeps the smallest levels at least one pixel wide.
            int mipWidth = Mathf.Max(s_MipColorsTexture.width >> i, 1);
            int mipHeight = Mathf.Max(s_MipColorsTexture.height >> i, 1);

            Color[] mipPixel = new Color[mipWidth * mipHeight];
            for (int pidx = 0; pidx < mipPixel.Length; ++pidx)
            {
                // Every pixel of level i gets colors[i], so what a sampler returns depends only on
                // the mip level it reads.
                mipPixel[pidx] =  colors[i];
            }
            s_MipColorsTexture.SetPixels(mipPixel, i);
        }
        s_MipColorsTexture.filterMode = FilterMode.Trilinear;
        // Apply(false) uploads the pixels without recomputing mipmaps, which would overwrite the
        // levels set by hand above.
        s_MipColorsTexture.Apply(false);

        Shader.SetGlobalTexture(_globalTexelTextureName, s_MipColorsTexture);
    }



    public void PressOverdrawWorld()
    {
        GameObject worldMapCamera = GameObject.Find(_worldmapCameraName);
        Camera overrideCamera = worldMapCamera.GetComponent<Camera>();
        
        // If this mode is off, it turns it on, clears the other world mode and applies the
        // overdraw shader. If it is on, the camera's replacement is reset.
        if(!_overdrawWorldOn)
        {
            _overdrawWorldOn = true;
            _texelWorldOn = false;
            Shader overrideShader = Shader.Find(_overdrawShaderPath);
            overrideShaders(overrideCamera, overrideShader);
        }
        else
        {
            resetShaders(overrideCamera);            
        }


    }



    public void PressTexelWorld()
    {
        GameObject worldMapCamera = GameObject.Find(_worldmapCameraName);
        Camera overrideCamera = worldMapCamera.GetComponent<Camera>();
        
        if(!_texelWorldOn)
        {
            _texelWorldOn = true;
            _overdrawWorldOn = false;
            // The texture is created and published before the texel shader is applied, so the
            // global texture is set when rendering starts.
            CreateMipColorsTexture();
            Shader overrideShader = Shader.Find(_texelShaderPath);
            overrideShaders(overrideCamera, overrideShader);
        }
        else
        {
            resetShaders(overrideCamera);
        }

    }



    public void PressOverdrawUI()
    {
        GameObject UI = GameObject.Find(_uiCameraName);
        Camera overrideCamera = UI.GetComponent<Camera>();

        if(!_overdrawUIOn)
        {
            _overdrawUIOn = true;
            _texelUIOn = false;
            Shader overrideShader = Shader.Find(_overdrawShaderPath);
            overrideShaders(overrideCamera, overrideShader);
        }
        else
        {
            resetShaders(overrideCamera);
        }

    }



    public void PressTexelUI()
    {
        GameObject UI = GameObject.Find(_uiCameraName);
        Camera overrideCamera = UI.GetComponent<Camera>();

        if(!_texelUIOn)
        {
            _texelUIOn = true;
            _overdrawUIOn = false;
            CreateMipColorsTexture();
            Shader overrideShader = Shader.Find(_texelShaderPath);
            overrideShaders(overrideCamera, overrideShader);
        }
        else
        {

            resetShaders(overrideCamera);
        }
    }
    
    private void overrideShaders(Camera _overrideCamera, Shader _overrideShader)
    {
       // An empty replacement tag makes the camera draw every object it renders with this shader.
       _overrideCamera.SetReplacementShader(_overrideShader, string.Empty);
    }

    private void resetShaders(Camera _overrideCamera)
    {
        // All four flags are cleared, whichever camera is being reset.
        _overdrawWorldOn = false;
        _texelWorldOn = false;
        _overdrawUIOn = false;
        _texelUIOn = false;
        _overrideCamera.ResetReplacementShader();
        
    }
}
}
