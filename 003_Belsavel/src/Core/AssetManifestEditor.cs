using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// Editor-side manifest: built with no second base argument, and its location lookup merges
    /// server and client listings itself.
    /// </summary>
    public class AssetManifestEditor : AssetManifest
    {
        public AssetManifestEditor(AssetBundleManifest bundleManifest) : base(bundleManifest, null) { }

        public override void UpdateLocationManifest(Dictionary<string, AssetMetaInfo> serverManifest, Dictionary<string, AssetMetaInfo> clientManifest)
        {
            // Build up the _locationManifest asset dictionary: 
            //      1. Go through the server's manifest, creating entries for all the named assets mapped to their bundle id
            //      2. Then go through the client's, adding entries for all new assets, otherwise updating to the more recent
            //         data (the client can have another version for an asset if a bundle was downloaded from the server 
            //         later as part of a different bundle)
            _locationManifest = new Dictionary<string, AssetMetaInfo>(serverManifest);
            foreach (var assetName in clientManifest.Keys)
            {
                // Indexer assignment, not Add: a client entry replaces the server entry of the
                // same name, so client data wins on duplicates.
                _locationManifest[assetName] = clientManifest[assetName];
            }

            // Rebuild only after the merge so the bundle lookup reflects the final entries.
            CreateBundleLocationDictionary();
        }
    }
}
