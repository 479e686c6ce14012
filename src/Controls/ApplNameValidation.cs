namespace Siemens.Common.UI.Controls
{
    using System;
    using System.Text.RegularExpressions;

    using Siemens.Common.Localization;

    public class ApplNameValidation : TextValidation
    {
        private const string s_ApplNamePattern = @"^[a-z0-9äüö]{1}([a-z0-9äüöß\-.:=@;$_!()*'%?#]*)$";

        /// <summary>
        /// Validate the ApplName for inside text view model's ValidateText.
        /// </summary>
        /// <param name="text"> String to be Validated.</param>
        /// <param name="errorText">Error text for Invalid ApplName. </param>
        /// <returns> true for Valid string else false.</returns>
        public override bool Validate(string text, out string errorText)
        {
            // Null text is accepted, because IsValidApplName returns true when the input is not a
            // string.
            if (!this.IsValidApplName(text))
            {
                // The offset 28 and the 4 trailing characters ("]*)$") depend on the exact layout
                // of s_ApplNamePattern. Editing the pattern shifts the cut. With the current
                // pattern the text becomes "a-zA-Z0-9-.:=@;$_!()*'%?#".
                string validCharactersAtBeginning = "a-zA-Z0-9" + s_ApplNamePattern.Substring(28, s_ApplNamePattern.Length - 28 - 4); // last 4 characters are no valid characters at the beginning
                errorText = string.Format(LocalizationManager.GetString("TEXT_APPLNAME_SYNTAX_ERROR"), validCharactersAtBeginning);
                return false;
            }
            else
            {
                errorText = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Check that ApplName is valid or not.
        /// </summary>
        /// <param name="inputValue"> String resource, ApplName.</param>
        /// <returns> true or false.</returns> 
        private bool IsValidApplName(object inputValue)
        {
            // Only string input is checked. Null falls through to true.
            if (inputValue is string applName)
            {
                if (string.IsNullOrEmpty(applName) || !ValidateApplName(applName))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Indicates if the value has a valid ApplName using a regex.
        /// </summary>
        /// <param name="value"> String resource, ApplName.</param>
        /// <returns> true or false.</returns> 
        private static bool ValidateApplName(string value)
        {
            // IgnoreCase makes the a-z ranges match upper-case letters too. The first character
            // must be a letter, digit or umlaut, and "ß" is allowed only after it.
            Regex applNameRegEx = new Regex(s_ApplNamePattern, RegexOptions.IgnoreCase);
            return applNameRegEx.IsMatch(value);
        }
    }
}
