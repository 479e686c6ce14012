namespace Siemens.Common.UI
{
    using System;

    /// <summary>
    /// FlagsAttribute says that its is possible to combine multiple enums, 
    /// e.g Button = MessageBoxButtons.OK | MessageBoxButtons.Cancel
    ///     Button = MessageBoxButtons.Ok and MessageBoxButtons.Cancel
    /// </summary>
    [Flags]
    public enum MessageBoxButtons
    {
        /// <summary>
        /// Each single button is a distinct bit, so combinations can be tested with HasFlag or a
        /// bitwise AND. None is the empty set.
        /// </summary>
        None = 0x0,
        OK = 0x00000001,
        Cancel = 0x00000002,
        Yes = 0x00000004,
        No = 0x00000008,
        /// <summary>
        /// Combined values are unions of the single bits, for example YesNoCancel is 4 | 8 | 2 =
        /// 14.
        /// </summary>
        OKCancel = OK | Cancel,
        YesNo = Yes | No,
        YesNoCancel = Yes | No | Cancel,
    }
}
