/*
 * Protobuf record that pairs an x,y position with a list of tile messages. Both constructors start
 * the list empty, and the copy constructor gives each tile its own copy.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [Serializable]
    [ProtoContract]
    public class AppEntranceTileQueuesMessage : ProtobufMessage
    {
        public AppEntranceTileQueuesMessage()
        {
            this.tileDescriptors = new List<AppTileMessage>();
        }

        /// <summary>
        /// Deep copy: each tile is rebuilt through the AppTileMessage copy constructor, so editing
        /// the copy's tiles leaves the source untouched. Expects other and its tile list to be
        /// non-null.
        /// </summary>
        public AppEntranceTileQueuesMessage(AppEntranceTileQueuesMessage other)
        {
            this.tileDescriptors = new List<AppTileMessage>();

            this.x = other.x;
            this.y = other.y;
            foreach (AppTileMessage tileDescriptor in other.tileDescriptors)
            {
                this.tileDescriptors.Add(new AppTileMessage(tileDescriptor));
            }
        }

        [ProtoMember(1)]
        public int x;
        
        [ProtoMember(2)]
        public int y;

        /// <summary>
        /// The null initializer runs before either constructor body, and each body then replaces it
        /// with a list.
        /// </summary>
        [ProtoMember(3)]
        public List<AppTileMessage> tileDescriptors = null;
    }
}
