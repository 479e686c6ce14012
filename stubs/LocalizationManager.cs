// Stand-in for the localization library of another package, which can't be had here: it
// reads the texts from the string table that this library ships (src/Strings.resx).
using System.Resources;

namespace Siemens.Common.Localization
{
    public static class LocalizationManager
    {
        private static readonly ResourceManager strings = new ResourceManager("Siemens.Common.UI.Strings", typeof(LocalizationManager).Assembly);

        /// <summary>
        /// The text of key, or key itself when the table has no such entry.
        /// </summary>
        public static string GetString(string key)
        {
            return strings.GetString(key) ?? key;
        }
    }
}
