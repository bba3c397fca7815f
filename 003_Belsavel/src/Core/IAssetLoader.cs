using System.Collections;
using Belsavel.Core.Preloading;

namespace Belsavel.Core
{
/**
 * @file
 * @brief Defines the interface for an asset loader
 */
public interface IAssetLoader
{
    /**
     * @brief Name of the loader.
     */
	string Name { get; }

    /**
    * @brief Attempt to load an asset synchronously.  Blocks until asset is loaded.
    */	
    AssetLoadRequest LoadAsset(string assetName);

    /**
    * @brief Attempt to load an asset asynchronously.  Reduces locking.
    */	
    AssetLoadRequest LoadAssetAsync(string assetName);
    
    /// <summary>
    /// Coroutine that loads assets ahead of use; step it until it ends.
    /// </summary>
    IEnumerator PreloadAssets();
	
    /**
    * @brief Unload any assets loaded by this loader immediately.
    */	
    void Unload();

    /**
    * @brief Called by higher level dialog/notice systems to unload any cached resources if they are not in use.  This is a convenience method to wrap
     * good memory management.  If you've got resources you can flush or reload at will, use this method to figure out when you can do so.  It should be
     * called everytime you bring down a modal dialog or notice.
    * @return true if any resources have been unloaded, otherwise false
    */	
    bool UnloadIfNecessary();

}
}
