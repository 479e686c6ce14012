/*
 * Checks the two text validations through their TextValidation base. A valid text gives true and
 * an empty error text, an invalid one gives false and its message, an empty string fails and null
 * passes.
 */
using Siemens.Common.UI.Controls;
using Xunit;

public class ValidationTests
{
    [Fact]
    public void NameInvalidGivesTheAllowedCharacters()
    {
        var validation = new ApplNameValidation();
        Assert.True(validation.Validate("Plant_1.a", out string errorText));
        Assert.Equal(string.Empty, errorText);

        // A leading hyphen fails, although the listed characters include the hyphen.
        Assert.False(validation.Validate("-plant", out errorText));
        Assert.Contains("may hold only these characters: a-zA-Z0-9-.:=@;$_!()*'%?#", errorText);
    }

    [Fact]
    public void UriTakesAUrnOrAnAbsoluteUrl()
    {
        var validation = new ApplURIValidation();
        Assert.True(validation.Validate("urn:example:plant-1", out string errorText));
        Assert.True(validation.Validate("http://localhost/plant", out errorText));

        // A relative path with no scheme is neither form.
        Assert.False(validation.Validate("folder/file", out errorText));
        Assert.Equal("The text is neither a URN nor an absolute URL.", errorText);
    }

    [Fact]
    public void EmptyFailsAndNullPasses()
    {
        foreach (TextValidation validation in new TextValidation[] { new ApplNameValidation(), new ApplURIValidation() })
        {
            Assert.False(validation.Validate(string.Empty, out _));
            Assert.True(validation.Validate(null, out _));
        }
    }
}
