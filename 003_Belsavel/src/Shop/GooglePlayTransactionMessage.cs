/*
 * Google Play purchase request. An extension method fills it from a GooglePurchase by setting the
 * API request header and copying the product id, original JSON and signature.
 */
using UnityEngine;
using Belsavel.Core.API;
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Shop {
  [ProtoContract]
  public class GooglePlayTransactionMessage : ProtobufMessage, IAPIRequest, ISerializableByteArray {
    [ProtoMember(1, Name=("requestMessage"), IsRequired=true)] public RequestMessage RequestMessage {get; set;}
    
    [ProtoMember(2)] public string id;
    [ProtoMember(3)] public string data;
    [ProtoMember(4)] public string signature;
  }
  
	public static class GooglePlayTransactionMessageExtensions {
		public static void Load(this GooglePlayTransactionMessage message, GooglePurchase googlePurchase) {
			// Load replaces any existing header with a new one that names this remote operation,
			// then sets vsdrf and ct to fixed literals.
			message.RequestMessage = new RequestMessage("processProtobufAndroidMarketTransactions");
			message.RequestMessage.vsdrf = "patch2";
			message.RequestMessage.ct = "b";
			
			message.id =  googlePurchase.productId;
			// The original JSON is copied unchanged, since any reformatting would no longer match
			// the signature sent next to it.
			message.data = googlePurchase.originalJson;
			message.signature = googlePurchase.signature;
		}
	}
}
