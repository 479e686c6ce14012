using System;

namespace Siemens.Common.UI
{
    /// <summary>
    /// The optional checkbox of MessageBox.ShowMessageBoxExt: its text (String.Empty shows none)
    /// and its state, in and out.
    /// </summary>
    public class MsgBoxExtension
    {
        public string strCheckboxContent = String.Empty;
        public bool bCheckboxState;
    }
}
