/*
 * Exposes one shared instance of each of the two resource classes through instance properties, so
 * markup can bind to them from any LocalizedStrings object.
 */
using CheckSplitter.Resources;

namespace CheckSplitter
{
    /// <summary>
    /// Provides access to string resources.
    /// </summary>
    public class LocalizedStrings
    {
        private static readonly AppResources _localizedResources = new AppResources();
        private static readonly Help help = new Help();

        public AppResources LocalizedResources { get { return _localizedResources; } }

        public Help Help { get { return help; } }
    }
}
