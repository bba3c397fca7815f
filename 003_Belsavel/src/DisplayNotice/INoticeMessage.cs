/*
 * Notice data: the DisplayNoticeMessage plus a controller name string combining its namespace and
 * class name.
 */
namespace Belsavel.DisplayNotice
{
    public interface INoticeMessage
    {
        DisplayNoticeMessage DisplayNotice { get; }
        string ControllerNamespaceAndClassName { get; }
    }
}
