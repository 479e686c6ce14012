namespace Siemens.Common.UI.Utilities
{
    /// <summary>
    /// Enumeration for VisibilityManager ListEntry, defines checks to be performed for a visibility
    /// condition.
    /// </summary>
    public enum VisibilityChecks
    {
        /// <summary>
        /// TrueCheck is 0 and the rest follow in order, so reordering the members changes their
        /// stored numeric values.
        /// </summary>
        TrueCheck = 0,
        FalseCheck,
        NotNullCheck,
        NullCheck,
        EmptyCheck,
        NotEmptyCheck,
        StringEmptyCheck,
        StringNotEmptyCheck
    }
}
