namespace Siemens.Common.UI.Controls
{
    /// <summary>
    /// Base of the text validations. An invalid text gives false and the error text to show.
    /// </summary>
    public abstract class TextValidation
    {
        public abstract bool Validate(string text, out string errorText);
    }
}
