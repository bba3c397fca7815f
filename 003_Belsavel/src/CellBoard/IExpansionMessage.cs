/*
 * Gives implementing messages read-only access to their embedded ExpansionMessage.
 */
using UnityEngine;

namespace Belsavel.CellBoard 
{
public interface IExpansionMessage
{
    ExpansionMessage BaseExpansion {get;}
}
}
