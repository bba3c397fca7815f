using System.Collections.Generic;
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
    /// <summary>
    /// The localized texts from the "AppStrings" game context property, looked up by key. A key
    /// with no text gives the key itself, so missing texts show up on screen.
    /// </summary>
    public class AppStrings : GameContextModel<AppStringsMessage, AppStrings>
    {
        /// <summary>
        /// Arguments, when given, fill the text's {0}, {1}… placeholders.
        /// </summary>
        public string StringForKey(string key, params object[] args)
        {
            string text;
            if (key == null || !HasData() || Data.data == null || !Data.data.TryGetValue(key, out text) || text == null)
            {
                text = key;
            }
            if (args == null || args.Length == 0 || text == null)
            {
                return text;
            }
            try
            {
                return string.Format(text, args);
            }
            catch (System.FormatException)
            {
                return text;
            }
        }
    }
}
