namespace Siemens.Common.UI
{
    /// <summary>
    /// Interface for Mediator Subscriber .
    /// </summary>
    public interface ISubscriber
    {
        /// <summary>
        /// Method on subscriber to receive the mediator messages .
        /// </summary>
        /// <param name="message">The message being broadcasted</param>
        void ReceiveMessage(IMediatorMessage message);
    }
}
