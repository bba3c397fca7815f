/*
 * Contract for objects that refresh their billboard state on request.
 */
namespace Belsavel.Core
{
    public interface IBillboard
    {
        void UpdateBillboard();
    }
}
