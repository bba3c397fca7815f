using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.DecorationNodes
{
    /// <summary>
    /// DecorationNode singleton factory class. Generates the instances of views for the decoration system.
    /// </summary>
    public class DecorationNodeFactory
    {
        static DecorationNodeFactory _instance = null;

        /// <summary>
        /// Creates a decoration node from a decoration node specifier and returns a bool if a GameObject is being created (for any additional processing).
        /// </summary>
        public virtual bool CreateDecorationNodeFromSpecifier(DecorationNodeSpecifier nodeSpecifier,
                                                              ulong? randomSeed,
                                                              IDecorationNodeDataSource decorationNodeDataSource,
                                                              IUserDefinedNodesDataSource userDefinedNodesDataSource,
                                                              GameObject prefabParent,
                                                              Action<GameObject, DecorationNodeSpecifier> callback)
        {
            IDecorationNodeMessage messageBase = null;
            // A null callback becomes a no-op, so the load completion can call it without a check.
            callback = callback ?? ((_, __) => { });

            switch (nodeSpecifier.specifierType)
            {
                // Exact specifications get their node from the decoration node data source. This is done regardless of whether a source is provided.
                case DecorationNodeSpecifier.NodeSpecifierType.EXACT:
                    // decorationNodeDataSource must be non-null for every specifier type. Only the
                    // user defined source may be null.
                    messageBase = decorationNodeDataSource.GetDecorationNodeMessageForNodeId(nodeSpecifier.nodeId);
                    break;

                // Fetch a random node from the data source for the type.
                case DecorationNodeSpecifier.NodeSpecifierType.TYPE:
                    // randomSeed is only used for TYPE specifiers. A null id leaves nothing to
                    // load.
                    int? nodeId = decorationNodeDataSource.GetRandomNodeIdForNodeType(nodeSpecifier.nodeType, randomSeed);
                    if (nodeId.HasValue)
                    {
                        messageBase = decorationNodeDataSource.GetDecorationNodeMessageForNodeId(nodeId.Value);
                    }
                    break;

                // Fetch a user defined node from the user defined node data source and the decoration node data source. This requires both to be set to work.
                case DecorationNodeSpecifier.NodeSpecifierType.USER_DEFINED:
                    // A missing user defined source or an unset index gives no message, so nothing
                    // loads and the method returns false.
                    if (userDefinedNodesDataSource != null)
                    {
                        int? udNodeId = userDefinedNodesDataSource.GetNodeIdForUserDefinedNodeAtIndex(nodeSpecifier.nodeIndex);

                        if (udNodeId.HasValue)
                        {
                            messageBase = decorationNodeDataSource.GetDecorationNodeMessageForNodeId(udNodeId.Value);
                        }
                    }
                    break;
            }

            // A missing message or an empty prefab name starts no load. The caller then counts
            // this specifier as already finished.
            if (messageBase != null && !System.String.IsNullOrEmpty(messageBase.BaseDecorationNodeMessage.prefabName))
            {
                IPrefabLoadRequest loadRequest = PrefabLoader.InstantiateOnObject(prefabParent,
                                                                                  messageBase.BaseDecorationNodeMessage.prefabName,
                                                                                  (loadedGO) => { callback(loadedGO, nodeSpecifier); },
                                                                                  null);

                // True tells the caller to wait for the callback. False means no callback is
                // expected.
                return !loadRequest.IsNull();
            }

            return false;
        }

        /// <summary>
        /// Singleton access to the shared object.
        /// </summary>
        public static DecorationNodeFactory GetDecorationNodeFactory()
        {
            // Created lazily, unless SetDecorationNodeFactory has already installed a subclass.
            if (_instance == null)
            {
                _instance = new DecorationNodeFactory();
            }

            return _instance;
        }

        /// <summary>
        /// Setter for the singleton (useful for overriding the decoration node factory functionality).
        /// </summary>
        public static void SetDecorationNodeFactory(DecorationNodeFactory factoryInstance)
        {
            // Passing null makes the next GetDecorationNodeFactory create a fresh default factory.
            _instance = factoryInstance;
        }
    }
}
