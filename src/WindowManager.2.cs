namespace Siemens.Common.UI
{
    /// <summary>
    /// Delegate method implementation.
    /// </summary>
    public delegate MessageBoxButtons WindowManagerShowMessageBoxDelegate(string uid, string contentRN, MessageBoxCaption caption, MessageBoxButtons buttons, bool autoSize);
}
