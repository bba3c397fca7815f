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
    }
}
