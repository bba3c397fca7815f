/*
 * State of one craft in a user's queue. The state is stored as an int for serialization and
 * exposed as UserGlobalCraftState.
 */
namespace Belsavel.GlobalCraftQueue {
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;

	[Serializable]
	[ProtoContract]
	public class UserGlobalCraftStateMessage : ProtobufMessage {
		[ProtoMember(1)] public int craftId;
		/// <summary>
		/// Serialized under the name state. The enum property below casts to and from this int.
		/// </summary>
		[ProtoMember(2, Name = "state")]internal int _state;
		
		public UserGlobalCraftStateMessage() {
		}

		public UserGlobalCraftStateMessage (int craftId,UserGlobalCraftState state = UserGlobalCraftState.None) {
			this.craftId = craftId;
			this.state = state;
		}
		
		public UserGlobalCraftState state {
			get { 
				return (UserGlobalCraftState) _state;
			}
			set {
				_state = (int) value;
			}
		}
		
		/// <summary>
		/// Fertilized also counts as finished, so a fertilized craft passes both this check and
		/// IsFertilized.
		/// </summary>
		public bool IsInFinishedState() {
			return state == UserGlobalCraftState.Complete || state == UserGlobalCraftState.Fertilized;
		}
		
		public bool IsFertilized() {
			return state == UserGlobalCraftState.Fertilized;
		}
	}
}
