using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class TutorialDictionary : GameContextModel<TutorialDictionaryMessage, TutorialDictionary>
    {
        public TutorialDictionary() : base ()
        {
        }

        public TutorialMessage this[int tutorialId]
        {
            get 
            { 
                object value;
                // A missing id leaves value null, so the getter returns null rather than throwing,
                // and callers must check.
                Data.TutorialDictionary.data.TryGetValue(tutorialId, out value);
                return (TutorialMessage)value;
            }
            set 
            { 
                Data.TutorialDictionary.data.Update(tutorialId, value);
            }
        }

        /// <summary>
        /// The id of the tutorial given (the same message or one with the same content, as a level's
        /// tutorial is); 0 when the dictionary holds none.
        /// </summary>
        public int IdOf(TutorialMessage tutorial)
        {
            if (Data == null || tutorial == null)
            {
                return 0;
            }
            byte[] bytes = tutorial.Serialize();
            foreach (KeyValuePair<int, object> pair in Data.TutorialDictionary.data)
            {
                if (pair.Value == tutorial || (pair.Value is TutorialMessage && ((TutorialMessage)pair.Value).Serialize().SequenceEqual(bytes)))
                {
                    return pair.Key;
                }
            }
            return 0;
        }
    }
}
