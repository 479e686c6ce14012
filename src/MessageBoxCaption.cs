namespace Siemens.Common.UI
{
    using System;

    /// <summary>
    /// Enum for providing type of message box Captions.
    /// </summary>
    public enum MessageBoxCaption
    {
        /// <summary>
        /// Ordinal values follow declaration order, starting at Information = 0.
        /// </summary>
        Information,
        Error,
        Warning,
        Question
    }
}
