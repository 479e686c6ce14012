namespace Siemens.Common.UI.Utilities
{
    /// <summary>
    /// Defines the strength of a password.
    /// </summary>
    public enum PasswordStrength
    {
        /// <summary>
        /// No password specified, cannot be used to test for minimum strength.
        /// </summary>
        Blank = 0,

        /// <summary>
        /// Password is very weak.
        /// </summary>
        VeryWeak,

        /// <summary>
        /// Password is weak.
        /// </summary>
        Weak,

        /// <summary>
        /// Password has medium strength.
        /// </summary>
        Medium,

        /// <summary>
        /// Password is strong.
        /// </summary>
        Strong,

        /// <summary>
        /// Password is very strong.
        /// </summary>
        VeryStrong
    }
}
