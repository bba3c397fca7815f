/*
 * Game-context model whose data is a dictionary of user item messages, exposed as UserItems.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.CellBoard
{
	public class UserItemList : GameContextModel<UserItemDictionaryMessage, UserItemList>
	{
		public UserItemList() : base()
		{ }

		public UserItemDictionaryMessage UserItems { get { return Data; } }
	}
}
