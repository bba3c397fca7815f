/*
 * Holds a loot pool and picks one drop from it by weight. GetValidDrops keeps only the valid
 * entries of the dynamically typed lootDrops array. If LootManager forces any of them, only the
 * forced drops count. SelectReward sorts the drops that remain and hashes the given string with
 * the current user's id into a number below their total weight. It then walks the list,
 * subtracting each drop's weight, until a drop's weight covers what is left.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	[ProtoContract]
	[System.Serializable]
	public class LootPoolMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public string dropKey;

		[ProtoMember(2, DynamicType = true)]
		public object[] lootDrops;

		public LootPoolMessage ()
		{
		}

		public ILootDropMessage SelectReward(string hashString)
		{
			List<ILootDropMessage> validLootDrops = null;
			int totalWeight = GetValidDrops(out validLootDrops);
			if(validLootDrops.Count <= 0)
				return null;

			if(totalWeight <= 0)
				return null;

			validLootDrops.Sort();
			// Example: weights 3, 5 and 2 give a total of 10. A hash of 7 gives 7 % 10 = 7. Since
			// 7 >= 3 it drops to 4, and 4 < 5, so the second drop is chosen.
			int selection = Core.MathUtils.ComputeHash(hashString, Core.UserInfo.Instance.Id) % totalWeight;
			for(int index = 0; index < validLootDrops.Count; ++index)
			{
				ILootDropMessage lootDrop = validLootDrops[index];
				if(selection < lootDrop.BaseLootDrop().weight)
				{
					return lootDrop;
				}
				else
				{
					selection -= lootDrop.BaseLootDrop().weight;
				}
			}

			return null;
		}

		public int GetValidDrops(out List<ILootDropMessage> validLootDrops)
		{
			if(lootDrops == null)
			{
				validLootDrops = new List<ILootDropMessage>();
				return 0;
			}
			List<ILootDropMessage> forceValidLootDrops = new List<ILootDropMessage>();
			List<ILootDropMessage> validLootDropList = new List<ILootDropMessage>();
			int forceTotalWeight = 0;
			int totalWeight = 0;
			for(int index = 0; index < lootDrops.Length; ++index)
			{
				// Each element is cast directly, so every entry in lootDrops must implement
				// ILootDropMessage or the cast throws.
				ILootDropMessage lootDrop = (ILootDropMessage)lootDrops[index];
				if(!lootDrop.IsValid())
					continue;

				if(LootManager.Instance.ShouldForceLootDrop(lootDrop))
				{
					forceValidLootDrops.Add(lootDrop);
					forceTotalWeight += lootDrop.BaseLootDrop().weight;
				}
				else
				{
					validLootDropList.Add(lootDrop);
					totalWeight += lootDrop.BaseLootDrop().weight;
				}
			}

			if(forceValidLootDrops.Count > 0)
			{
				validLootDrops = forceValidLootDrops;
				return forceTotalWeight;
			}
			else
			{
				validLootDrops = validLootDropList;
				return totalWeight;
			}
		}

		internal object[] lootDropsDeprecated { get { return lootDrops; } set { lootDrops = value; } }
		[ProtoMember(3)]
		public int[] lootDropIds;
	}
}
