/*
 * Describes what a level asks of the player: a level type plus a list of recipe-amount
 * dictionaries, as a protobuf message.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
    using ProtoBuf;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;

    [ProtoContract, Serializable]
    public class LevelGoalMessage : ProtobufMessage
    {
        [ProtoMember(1)] 
        public LevelType levelType;

        [ProtoMember(2)] 
        public List< RecipeAmountToIntDictionaryMessage > recipes;

        public LevelGoalMessage() {
            recipes = new List<RecipeAmountToIntDictionaryMessage>();
        }

        /// <summary>
        /// The list is new, but its dictionary messages are the same objects as in other, so
        /// changing one changes both; a null list in other leaves the empty list from this().
        /// </summary>
        public LevelGoalMessage(LevelGoalMessage other) : this()
        {
            this.levelType = other.levelType;
            if (other.recipes != null)
            {
                this.recipes = new List<RecipeAmountToIntDictionaryMessage>(other.recipes);
            }
        }
    }
}
