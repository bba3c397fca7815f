// Game server stand-in: the gates between worlds (AppGateList) and the player's progress at them (GateProgressList).
using System;
using System.Collections;
using System.Linq;

namespace GameServerStandIn
{
    public partial class PlayerState
    {
        /// <summary>
        /// The gate standing at the level (its source id), or null.
        /// </summary>
        private object GateAt(int levelId)
        {
            var gates = MessageBuilder.GetMember(Model0("AppGateList"), "values") as IEnumerable;
            return gates == null ? null : gates.Cast<object>().Select(g => MessageBuilder.GetMember(g, "gateMessage"))
                .FirstOrDefault(g => Convert.ToInt32(MessageBuilder.GetMember(g, "sourceId")) == levelId);
        }

        private bool IsGated(int levelId)
        {
            return GateAt(levelId) != null;
        }

        /// <summary>
        /// The player's progress at the gate (created when missing).
        /// </summary>
        private object GateProgress(int sourceId)
        {
            var list = Model0("GateProgressList");
            var values = ((IEnumerable) MessageBuilder.GetMember(list, "values") ?? new object[0]).Cast<object>().ToList();
            var progress = values.FirstOrDefault(p => Convert.ToInt32(MessageBuilder.GetMember(p, "sourceId")) == sourceId);
            if (progress == null)
            {
                var type = MessageBuilder.MemberType(list.GetType(), "values").GetElementType();
                progress = Activator.CreateInstance(type);
                MessageBuilder.SetMember(progress, "sourceId", sourceId);
                values.Add(progress);
                var array = Array.CreateInstance(type, values.Count);
                ((ICollection) values).CopyTo(array, 0);
                MessageBuilder.SetMember(list, "values", array);
            }
            return progress;
        }

        /// <summary>
        /// The player stands at the gate: its wait starts now (once).
        /// </summary>
        private void ReachGate(object e)
        {
            int sourceId = Convert.ToInt32(MessageBuilder.GetMember(e, "sourceId"));
            var progress = GateAt(sourceId) == null ? null : GateProgress(sourceId);
            if (progress != null && Convert.ToInt32(MessageBuilder.GetMember(progress, "timeReached")) == 0)
            {
                MessageBuilder.SetMember(progress, "timeReached", (int) UnixTime);
            }
        }

        /// <summary>
        /// Passing a gate opens its level. It is free once its wait is over or enough friends helped; otherwise it
        /// costs its gems, when the player chose to pay and has them. A gate not passed changes nothing.
        /// </summary>
        private void PassGate(object e)
        {
            int sourceId = Convert.ToInt32(MessageBuilder.GetMember(e, "sourceId"));
            var gate = GateAt(sourceId);
            if (gate == null || Stars(sourceId) > 0 || Dictionary(PuzzleUserInfo, "levelProgress").Contains(sourceId))
            {
                return;
            }
            var progress = GateProgress(sourceId);
            int reached = Convert.ToInt32(MessageBuilder.GetMember(progress, "timeReached"));
            int maturity = Convert.ToInt32(MessageBuilder.GetMember(gate, "maturityTime"));
            int friendsNeeded = Convert.ToInt32(MessageBuilder.GetMember(gate, "requiredFriends"));
            var friends = MessageBuilder.GetMember(progress, "thirdPartyIds") as ICollection;
            bool free = (maturity > 0 && reached > 0 && UnixTime - reached >= maturity) || (friendsNeeded > 0 && friends != null && friends.Count >= friendsNeeded);
            int cost = Convert.ToInt32(MessageBuilder.GetMember(gate, "requiredGems"));
            bool payWithGems = Convert.ToBoolean(MessageBuilder.GetMember(MessageBuilder.GetMember(e, "optionsMessage"), "passWithGems") ?? false);
            if (!free && !(payWithGems && cost <= UserInt("favorAmount")))
            {
                return;
            }
            if (!free)
            {
                MessageBuilder.SetMember(UserInfo, "favorAmount", UserInt("favorAmount") - cost);
            }
            SetLevelProgress(sourceId, 0, 0);
        }
    }
}
