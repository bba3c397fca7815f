/*
 * Struct carrying a single controller reference; a default instance holds null.
 */
using Belsavel.Core.API;

namespace Belsavel.UI
{
    public struct CustomerServiceInfoViewConfig
    {   
        public CustomerServiceInfoViewController controller;
    }
}
