namespace Siemens.Common.UI.Controls
{
    using System;
    using System.Text.RegularExpressions;

    using Siemens.Common.Localization;

    public class ApplURIValidation : TextValidation
    {
        private const string s_URNPattern = @"^urn:[a-z0-9][a-z0-9-]{0,31}:[a-z0-9()+,\-.:=@;$_!*'%/?#]+$";

        /// <summary>
        /// Validate the URI for inside text view model's ValidateText
        /// </summary>
        /// <param name="text"> String to be Validated</param>
        /// <param name="errorText">Error text for Invalid Uri </param>
        /// <returns>  true for Valid string else false </returns>
        public override bool Validate(string text, out string errorText)
        {
            // Null text is accepted, because the type pattern in IsValidUri does not match null
            // and the method then returns true.
            if (!this.IsValidUri(text))
            {
                errorText = LocalizationManager.GetString("TEXT_APPLURI_SYNTAX_ERROR");
                return false;
            }
            else
            {
                errorText = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Check that Uri is valid or not
        /// </summary>
        /// <param name="inputValue"> String resource, uri file path name</param>
        /// <returns> true or false </returns> 
        private bool IsValidUri(object inputValue)
        {
            // Only string input is checked. Null or any non-string value falls through to true.
            if (inputValue is string uri)
            {
                // The text is valid if it matches either form: a URN, or an absolute well-formed
                // URL. An empty string fails both.
                if (string.IsNullOrEmpty(uri) || (!ValidateURN(uri) && !ValidateURL(uri)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Extracts the URN or URL using a regex
        /// </summary>
        /// <param name="value">Uri</param>
        /// <returns>true or false</returns>
        private static bool ValidateURN(string value)
        {
            // IgnoreCase lets the lower-case classes also accept "URN:" and upper-case letters.
            // The namespace id after "urn:" must be 1 to 32 characters and start with a letter or
            // digit.
            Regex urnRegEx = new Regex(s_URNPattern, RegexOptions.IgnoreCase);
            return urnRegEx.IsMatch(value);
        }

        /// <summary>
        /// Extracts the URL 
        /// </summary>
        /// <param name="value">Uri</param>
        /// <returns>true or false</returns>
        private static bool ValidateURL(string value)
        {
            // Only absolute URIs pass, so a relative path such as "folder/file" is rejected.
            return Uri.IsWellFormedUriString(value, UriKind.Absolute);
        }

    }
}
