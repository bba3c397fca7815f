/*
 * Turns the child objects under a target that carry the decoration_node prefix into loaded
 * decoration prefabs. GenerateNodes parses specifiers, asks the shared DecorationNodeFactory to
 * load each one and counts the pending loads. DecorationNodeLoadedCallback parents each loaded
 * object and files it by node type. When the count reaches zero, HandleLoadComplete collects the
 * Billboard and FaceDirection components under the target and fires the caller's callback.
 * SetupBillboards, RegisterFaceDirection and UnregisterFaceDirection act only on the components
 * found then, so they do nothing before the first completion. SetUserDefinedNodeAtIndex destroys
 * all loaded nodes and reloads.
 */
using System;
using Belsavel.Core;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.DecorationNodes
{
    /// <summary>
    /// Decoration node loader views that use node specifiers, this class helps control which nodes are loaded and what special setup happens afterwards.
    /// 
    /// You need to initialize a decoration node loader instance (per target GameObject) and call GenerateNodes function to start the process.
    /// </summary>
    public class DecorationNodesLoader
    {
        /// <summary>
        /// Key under which nodes with no node type, such as those from exact specifiers, are filed
        /// in NodesByNodeType.
        /// </summary>
        const string kNodeTypeKeyExact = "EXACT";

        public DecorationNodesLoaderConfig Config { get; private set; }

        GameObject _prefabParent;

        /// <summary>
        /// Number of prefab loads started but not yet reported back; completion runs when it
        /// reaches zero.
        /// </summary>
        uint _asyncNodeLoadCount = 0;
        Action _allNodesLoadedCallback;

        HashSet<Core.Billboard> _billboards = null;
        HashSet<Belsavel.Core.FaceDirection> _faceDirections = null;

        /// <summary>
        /// Loaded node objects grouped by their specifier's node type, created lazily through
        /// NodesByNodeType.
        /// </summary>
        Dictionary<string, List<GameObject>> _nodesByNodeType;

        public DecorationNodesLoader(DecorationNodesLoaderConfig config, GameObject prefabParent)
        {
            Config = config;

            _prefabParent = prefabParent;
        }

        public Dictionary<string, List<GameObject>> NodesByNodeType
        {
            get
            {
                return _nodesByNodeType ?? (_nodesByNodeType = new Dictionary<string, List<GameObject>>());
            }
        }

        public void GenerateNodes(Action allNodesLoadedCallback = null)
        {
            // Each run replaces the pending callback, and the results of the previous run are
            // cleared so that HandleLoadComplete can rebuild them.
            _allNodesLoadedCallback = allNodesLoadedCallback;

            if (_billboards != null)
            {
                _billboards.Clear();
            }

            if (_faceDirections != null)
            {
                _faceDirections.Clear();
            }
            
            // The field is checked rather than the property so the dictionary is not created just
            // to be cleared.
            if (_nodesByNodeType != null)
            {
                NodesByNodeType.Clear();
            }

            // Kick off async loading for each decoration node...
            var nodeSpecifiers = DecorationNodesParser.ParseNodes(Config.targetGO);
            if (nodeSpecifiers != null)
            {
                // The full count is added before any load starts, so a load callback that arrives
                // during the loop cannot bring the count to zero while specifiers remain. Each
                // specifier that starts no load is taken back out. With three specifiers where one
                // has no prefab, the count goes from 3 to 2, and completion waits for two
                // callbacks.
                _asyncNodeLoadCount += (uint)nodeSpecifiers.Count;

                for (var i = 0; i < nodeSpecifiers.Count; i++)
                {
                    var nodeSpecifier = nodeSpecifiers[i];

                    bool creatingGO = DecorationNodeFactory.GetDecorationNodeFactory().CreateDecorationNodeFromSpecifier(
                                                                nodeSpecifier,
                                                                Config.randomSeed,
                                                                Config.decorationNodeDataSource,
                                                                Config.userDefinedNodesDataSource,
                                                                _prefabParent,
                                                                DecorationNodeLoadedCallback);

                    if (creatingGO == false)
                    {
                        _asyncNodeLoadCount--;
                    }
                }
            }

            // No async loads at all? What a special view...
            if (_asyncNodeLoadCount <= 0)
            {
                // Reached when there were no specifiers or none of them started a load, so
                // completion still runs and the callback still fires.
                HandleLoadComplete();
            }
        }

        public void SetUserDefinedNodeAtIndex(int nodeIndex, int nodeId)
        {
            // Without a user-defined source nothing changes and no reload happens.
            if (Config != null && Config.userDefinedNodesDataSource != null)
            {
                Config.userDefinedNodesDataSource.SetNodeIdForUserDefinedNodeAtIndex(nodeIndex, nodeId);

                // Node specifiers need to be regenerated...
                if (NodesByNodeType.Count > 0)
                {
                    // Every loaded node of every type is destroyed, because GenerateNodes reloads
                    // all specifiers. The specifier objects are still in place, since
                    // CanDestroySpecifierAfterLoad keeps them whenever a user-defined source is
                    // set.
                    var enumerator = NodesByNodeType.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        var nodeTypeObjectList = enumerator.Current.Value;

                        if (nodeTypeObjectList != null)
                        {
                            for (var i = 0; i < nodeTypeObjectList.Count; i++)
                            {
                                GameObject.Destroy(nodeTypeObjectList[i]);
                            }
                        }
                    }

                    NodesByNodeType.Clear();
                }

                GenerateNodes();
            }
        }

        public void SetupBillboards(Camera camera)
        {
            if (_billboards != null)
            {
                var enumerator = _billboards.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var billboard = enumerator.Current;
                    if (billboard != null)
                    {
                        billboard.SetCamera(camera);
                    }
                }
            }
        }

        public void RegisterFaceDirection(Vector3? overrideDirection = null)
        {
            if (_faceDirections != null)
            {
                var enumerator = _faceDirections.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var f = enumerator.Current;
                    if (f != null)
                    {
                        // An override direction is written into each FaceDirection before it is
                        // registered with the BillboardManager.
                        if (overrideDirection.HasValue)
                        {
                            f.Direction = overrideDirection.Value;
                        }

                        BillboardManager.Instance.RegisterBillboard(f);
                    }
                }
            }
        }

        public void UnregisterFaceDirection(Vector3? overrideDirection = null)
        {
            if (_faceDirections != null)
            {
                var enumerator = _faceDirections.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var f = enumerator.Current;
                    if (f != null)
                    {
                        // Each FaceDirection gets one more UpdateBillboard call before it leaves
                        // the manager.
                        f.UpdateBillboard();
                        BillboardManager.Instance.UnregisterBillboard(f);
                    }
                }
            }
        }

        void HandleLoadComplete()
        {
            // The search covers the whole target hierarchy, which now includes the loaded nodes
            // parented under it.
            var billboards = Config.targetGO.GetComponentsInChildren<Core.Billboard>();
            if (billboards != null)
            {
                _billboards = new HashSet<Core.Billboard>(billboards);
            }

            var faceDirections = Config.targetGO.GetComponentsInChildren<Belsavel.Core.FaceDirection>();
            if (faceDirections != null)
            {
                _faceDirections = new HashSet<FaceDirection>(faceDirections);
            }

            if (_allNodesLoadedCallback != null)
            {
                // The callback is cleared after it runs, so it fires at most once per
                // GenerateNodes call.
                _allNodesLoadedCallback();
                _allNodesLoadedCallback = null;
            }
        }

        void DecorationNodeLoadedCallback(GameObject loadedGO, DecorationNodeSpecifier nodeSpecifier)
        {
            // The count drops before the target check, so a load that finishes after the target is
            // gone still counts as done.
            _asyncNodeLoadCount--;

            // This can happen in the time between the load started and when it finished - should make sure to destroy the loaded GO or it'll leak as well.
            if (Config.targetGO == null)
            {
                GameObject.Destroy(loadedGO);
                return;
            }


            if (loadedGO != null)
            {
                bool canDestroySpecifier = CanDestroySpecifierAfterLoad(nodeSpecifier);

                // When the specifier object is to be destroyed, the node goes under the
                // specifier's parent instead of under the specifier itself.
                var includingTransformParent = canDestroySpecifier ? nodeSpecifier.parentTransform.parent : nodeSpecifier.parentTransform;

                if (canDestroySpecifier)
                {
                    GameObject.Destroy(nodeSpecifier.parentTransform.gameObject);
                }

                // SetParent with false keeps the local values, and the position and rotation are
                // then reset to the parent's. The layer is copied from the target so the node
                // renders with it.
                loadedGO.transform.SetParent(includingTransformParent, false);
                loadedGO.transform.localPosition = Vector3.zero;
                loadedGO.transform.localRotation = Quaternion.identity;
                loadedGO.SetLayerRecursively(Config.targetGO.layer);

                var nodeType = nodeSpecifier.nodeType;
                // Exact specifiers carry no node type, so they are filed under kNodeTypeKeyExact.
                if (string.IsNullOrEmpty(nodeType))
                {
                    nodeType = kNodeTypeKeyExact;
                }

                if (NodesByNodeType.ContainsKey(nodeType) == false)
                {
                    NodesByNodeType[nodeType] = new List<GameObject>();
                }

                NodesByNodeType[nodeType].Add(loadedGO);
            }

            // Also reached when loadedGO is null, so a failed load still counts toward completion.
            if (_asyncNodeLoadCount <= 0)
            {
                HandleLoadComplete();
            }
        }

        /// <summary>
        /// Destroys only when the shared constant allows it, user defined nodes are disabled (their
        /// changes re-parse the specifiers), the specifier has a parent and the specifier has no Renderer.
        /// </summary>
        bool CanDestroySpecifierAfterLoad(DecorationNodeSpecifier nodeSpecifier)
        {
            if (AppConstants.SharedConstants.Instance.DestroyDecorationNodeSpecifierAfterNodeLoaded == false)
            {
                return false;
            }

            // Specifiers must survive when SetUserDefinedNodeAtIndex may reload the nodes from them
            if (Config.userDefinedNodesDataSource != null)
            {
                return false;
            }

            // Do not destroy specifiers that have no parent, indicating it was part of the model
            if (nodeSpecifier.parentTransform.parent == null)
            {
                return false;
            }

            // Do not destroy GameObjects that have valid renderers, indicating it was part of the model
            if (nodeSpecifier.parentTransform.GetComponent<Renderer>() != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Settings for one loader. targetGO is the hierarchy that is parsed and searched, and
        /// randomSeed is passed to the factory for TYPE specifiers. userDefinedNodesDataSource may
        /// be null, which turns off user-defined reloads and lets specifiers be destroyed.
        /// </summary>
        public class DecorationNodesLoaderConfig
        {
            public GameObject targetGO;
            public ulong? randomSeed;
            public IDecorationNodeDataSource decorationNodeDataSource;
            public IUserDefinedNodesDataSource userDefinedNodesDataSource;

            public DecorationNodesLoaderConfig(GameObject targetGO,
                                               ulong? randomSeed,
                                               IDecorationNodeDataSource decorationNodeDataSource,
                                               IUserDefinedNodesDataSource userDefinedNodesDataSource)
            {
                this.targetGO = targetGO;
                this.randomSeed = randomSeed;
                this.decorationNodeDataSource = decorationNodeDataSource;
                this.userDefinedNodesDataSource = userDefinedNodesDataSource;
            }
        }
    }

}
