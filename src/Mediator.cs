using System;
using System.Collections.Generic;

namespace Siemens.Common.UI
{
    /// <summary>
    /// Hands messages to the subscribers of their exact type, on the publisher's thread.
    /// </summary>
    public static class Mediator
    {
        private static readonly object syncObject = new object();
        private static readonly Dictionary<Type, List<ISubscriber>> subscribers = new Dictionary<Type, List<ISubscriber>>();

        /// <summary>
        /// Counted up by callers that change the cursor.
        /// </summary>
        public static int numOfCursorChanges = 0;

        /// <summary>
        /// The wait dialog's shared state.
        /// </summary>
        public static readonly WaitDialogBalance stuckBalance = new WaitDialogBalance();

        public static void Subscribe(ISubscriber subscriber, Type messageType)
        {
            lock (syncObject)
            {
                List<ISubscriber> list;
                if (!subscribers.TryGetValue(messageType, out list))
                {
                    list = new List<ISubscriber>();
                    subscribers.Add(messageType, list);
                }
                list.Add(subscriber);
            }
        }

        public static void Unsubscribe(ISubscriber subscriber, Type messageType)
        {
            lock (syncObject)
            {
                List<ISubscriber> list;
                if (subscribers.TryGetValue(messageType, out list))
                    list.Remove(subscriber);
            }
        }

        /// <summary>
        /// Subscribers may subscribe and unsubscribe while it runs: a copy of the list is called.
        /// </summary>
        public static void Publish(IMediatorMessage message)
        {
            stuckBalance.Count(message);

            ISubscriber[] receivers;
            lock (syncObject)
            {
                List<ISubscriber> list;
                if (!subscribers.TryGetValue(message.GetType(), out list))
                    return;
                receivers = list.ToArray();
            }

            foreach (ISubscriber receiver in receivers)
                receiver.ReceiveMessage(message);
        }
    }

    /// <summary>
    /// Shared state of the wait dialog: the settings for the next one, and the balance of
    /// launches that have not had their close yet.
    /// </summary>
    public class WaitDialogBalance
    {
        public string strWaitDialogAddOnText;
        public int useAlternativeTimeoutWaitDialogSeconds;
        private readonly object syncObject = new object();
        private int balance = 0;

        internal void Count(IMediatorMessage message)
        {
            lock (syncObject)
            {
                if (message is LaunchWaitDialog2Message)
                    balance++;
                else if (message is CloseWaitDialog2Message && balance > 0)
                    balance--;
            }
        }

        /// <summary>
        /// true when every launch has had its close.
        /// </summary>
        public bool AnimationTimer_CheckForClose()
        {
            lock (syncObject)
                return balance == 0;
        }

        /// <summary>
        /// Called as the dialog closes: a launch whose close never came does not hold the next
        /// wait dialog open.
        /// </summary>
        public void AnimationTimer_CloseActions(bool timedOut)
        {
            lock (syncObject)
                balance = 0;
        }
    }
}
