using System.Windows;
using System.Windows.Threading;

namespace Siemens.Common.UI.Utilities
{
    /// <summary>
    /// The application's UI dispatcher, taken once from Application.Current and kept, so that
    /// any thread can reach it.
    /// </summary>
    public static class DispatcherCache
    {
        private static Dispatcher cachedDispatcher;

        public static Dispatcher CachedDispatcher
        {
            get
            {
                if (cachedDispatcher == null)
                    cachedDispatcher = Application.Current.Dispatcher;
                return cachedDispatcher;
            }
        }
    }
}
