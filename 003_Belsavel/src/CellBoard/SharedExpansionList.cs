/*
 * Closes ExpansionList over IExpansionMessage, naming itself as the second type argument.
 */
namespace Belsavel.CellBoard
{
    public class SharedExpansionList : ExpansionList<IExpansionMessage, SharedExpansionList>
    {
        public SharedExpansionList() : base()
        {            
        }
    }
}
