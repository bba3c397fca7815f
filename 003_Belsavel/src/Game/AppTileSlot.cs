/*
 * Wraps a list of AppTileSlotMessage with value equality. Two lists are equal when they hold equal
 * messages in the same order, and the hash folds each element's hash in order, so a reordered list
 * usually hashes differently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Puzzle;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using ProtoBuf;

namespace Belsavel.Game
{
	public class AppTileSlotMessageList : List<AppTileSlotMessage>
	{
		public AppTileSlotMessageList(IEnumerable<AppTileSlotMessage> list) : base(list)
		{
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			var list = obj as List<AppTileSlotMessage>;
			if (list == null)
				return false;

			if (Count != list.Count)
				return false;

			for (int i = 0; i < Count; i++)
			{
				if (!this[i].Equals(list[i]))
					return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			int hash = 0;

			foreach(var message in this)
			{
				hash = hash * 397 ^ message.GetHashCode();
			}

			return hash;
		}
	}
}
