/*
 * Maps recipe amount messages to counts and keeps only positive counts across protobuf round
 * trips. After deserializing, the dictionary is rebuilt from the parallel keys and values arrays.
 * Before serializing, entries with a count of zero or less are dropped. Both steps then rewrite
 * the arrays from the dictionary so that the arrays match it.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
//Map between Recipe to how much you have of that recipe
//is sent from server
namespace Belsavel.Game
{
	[ProtoContractTemplate]
	public class RecipeAmountToIntDictionaryMessage : ProtobufDictionary<RecipeAmountMessage, int>
    {
        public RecipeAmountToIntDictionaryMessage()
		{}
		
		public RecipeAmountToIntDictionaryMessage(RecipeAmountToIntDictionaryMessage other)
		{
            data = new Dictionary<RecipeAmountMessage, int>(other.data);
		}

		public void AfterProtobufDeserialize()
		{
		    data.Clear();
			// The dictionary was cleared first, so null arrays leave it empty and return before
			// the arrays are rewritten.
			if(this.keys == null || this.values == null) return;
			
			// Only pairs present in both arrays are read: with 3 keys and 2 values, the third key
			// is ignored.
			var usedAllocSize = Math.Min(this.keys.Length, this.values.Length);
			
			for(var i=0; i<usedAllocSize; ++i)
			{
                if (this.values[i] <= 0)
                    continue; // dont add to the dictionary
				this.data.Update(this.keys[i], this.values[i]);
			}
			
		    data.CopyTo(out keys, out values);
		}
		
		public void BeforeProtbufSerialize()
		{
            // Check for any 0 count
            var keysToRemove = new List<RecipeAmountMessage>();
            foreach (var kvp in this.data)
            {
                // Removal happens in a second loop, after the dictionary has been enumerated.
                if (kvp.Value <= 0)
                    keysToRemove.Add(kvp.Key);
            }
		    foreach (var key in keysToRemove)
		            data.Remove(key);
		    data.CopyTo(out keys, out values);
		}
	}
}
