/*
 * Shortens a window title by cutting it at the first colon and re-adding the closing bracket; this
 * applies only to titles ending in "]" that contain ":". Null becomes an empty string, and any
 * other title is returned unchanged.
 */
using System;
using System.Windows;

namespace Siemens.Common.UI
{
    public class HelperTool
    {
        public string ShrinkMainTitle(string mainTitle)
        {
            string helper = mainTitle;

            if (null == mainTitle)
            {
                helper = String.Empty;
            }
            else if (mainTitle.EndsWith("]") && mainTitle.Contains(":"))
            {
                // Example: "Tool [A:B:C]" splits to "Tool [A", which becomes "Tool [A]".
                try
                {
                    // this strips product code + productID
                    helper = mainTitle.Split(new Char[] { ':' })[0] + "]";
                }
                catch
                {
                    helper = Application.Current.MainWindow.Title;
                }
            }

            return helper;
        }
    }
}
