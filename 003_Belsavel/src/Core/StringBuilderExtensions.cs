/*
 * Empties a StringBuilder by removing its full length, so the same builder can be reused.
 */
using System.Text;

namespace Belsavel.Core
{
    public static class StringBuilderExtensions
    {
        public static void Clear(this StringBuilder stringBuilder)
        {
            stringBuilder.Remove(0, stringBuilder.Length);
        }
    }
}
