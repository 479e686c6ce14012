using System.Windows;

namespace Siemens.Common.UI.Controls
{
    /// <summary>
    /// Base window of the library's dialogs, shown with the tool window frame.
    /// </summary>
    public class ToolWindow : Window
    {
        public ToolWindow()
        {
            WindowStyle = WindowStyle.ToolWindow;
        }
    }
}
