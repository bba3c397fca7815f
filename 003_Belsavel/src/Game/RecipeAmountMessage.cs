/*
 * Carries one recipe entry as a protobuf message: type, index, state and state-set flags stored as
 * plain integers, baby and wave ids, amount, a backup type and amount, and a plate number.
 * Identity rests on index alone, so two messages with the same index are equal and hash alike
 * whatever their other fields hold. The flag helpers cast the stored integers back to Recipe's
 * enums to test them.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
    using ProtoBuf;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;
    using E_Recipe = Belsavel.Game.Recipe;

    [ProtoContract, Serializable]
    public class RecipeAmountMessage : ProtobufMessage
	{
		[ProtoMember(1)] 
		public E_Recipe.RecipeType recipeType;
		
		[ProtoMember(2)] 
		public int index;
		
		/// <summary>
		/// Raw RecipeStateSet bits; HasStateSet casts them back.
		/// </summary>
		[ProtoMember(3)] 
		public int recipeStateSet;
		
		/// <summary>
		/// Raw RecipeState bits; HasState casts them back.
		/// </summary>
		[ProtoMember(4)] 
		public int recipeState;
        
        [ProtoMember(5)] 
		public int babyId;
        
        [ProtoMember(6)] 
		public int amount;
        
        [ProtoMember(7)] 
        public int waveId;
        
        [ProtoMember(8)]
		public E_Recipe.RecipeType backupRecipeType;
        
        [ProtoMember(9)]        
        public int backupAmount;
		
		public RecipeAmountMessage() {}
		
		/// <summary>
		/// Copies every field.
		/// </summary>
		public RecipeAmountMessage(RecipeAmountMessage otherRecipe){
			this.recipeType = otherRecipe.recipeType;
			this.index = otherRecipe.index;
			this.recipeStateSet = otherRecipe.recipeStateSet;
			this.recipeState = otherRecipe.recipeState;
			this.babyId = otherRecipe.babyId;
			this.amount = otherRecipe.amount;
			this.waveId = otherRecipe.waveId;
			this.backupRecipeType = otherRecipe.backupRecipeType;
			this.backupAmount = otherRecipe.backupAmount;
			this.plate = otherRecipe.plate;
		}
		
	    
	    /// <summary>
	    /// Equality and GetHashCode use index alone. A non-message argument throws instead of
	    /// returning false.
	    /// </summary>
	    public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			RecipeAmountMessage other = obj as RecipeAmountMessage;
			return other.index == this.index;
		}
		
		/// <summary>
		/// Consistent with Equals: index alone, so a dictionary keyed by these messages keeps one
		/// entry per index.
		/// </summary>
		public override int GetHashCode()
		{
		    return index.GetHashCode();
		}
	 
		public string IngredientImage()
		{
			return null;
		}
		
		public string IngredientImageUI()
		{
			return null;
		}
		
		public string LandingParticleName()
		{
			return "COLLECT_SPLASH_0";
		}
		
		/// <summary>
		/// As in Recipe.HasState, None is true only when no bit is set, and any other query is true
		/// when any bit overlaps.
		/// </summary>
		public bool HasStateSet(E_Recipe.RecipeStateSet state)
		{		
			E_Recipe.RecipeStateSet recipeStateSet_ = (E_Recipe.RecipeStateSet)recipeStateSet;
			
			if ((recipeStateSet_ == E_Recipe.RecipeStateSet.RecipeStateSetNone) && 
				(state == E_Recipe.RecipeStateSet.RecipeStateSetNone))
			{
				return true;
			}
			
			return ((recipeStateSet_ & state) != 0);
		}
		
		/// <summary>
		/// With no separate None test, HasState(None) returns false for every stored value, because
		/// any value AND 0 is 0.
		/// </summary>
		public bool HasState(E_Recipe.RecipeState state_)
		{		
			E_Recipe.RecipeState recipeState_ = (E_Recipe.RecipeState)recipeState;
						
			return ((recipeState_ & state_) != 0);
		}

		/// <summary>
		/// Declared last but numbered 10; the ProtoMember number, not the declaration order,
		/// decides its field on the wire.
		/// </summary>
		[ProtoMember(10)]
		public int plate;
    } // RecipeAmountMessage
}
