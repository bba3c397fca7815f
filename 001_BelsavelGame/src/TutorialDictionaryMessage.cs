/*
 * A protobuf dictionary from int keys to objects; TutorialDictionary returns this same instance.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[ProtoContractTemplate(true)]
	public class TutorialDictionaryMessage : ProtobufDictionary<int, object>
	{
		public TutorialDictionaryMessage TutorialDictionary
		{
			get
			{
				return this;
			}
		}
	}
}
