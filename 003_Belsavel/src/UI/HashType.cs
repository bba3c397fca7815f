/*
 * A three-member enum, numbered zero to two in declaration order.
 */
namespace Belsavel.UI
{
    public enum HashType 
    {
        ShortName,
        FullPath,
        Tag,
    }
}
