namespace Siemens.Common.UI
{
    /// <summary>
    /// Marks a message that the Mediator delivers.
    /// </summary>
    public interface IMediatorMessage
    {
    }
}
