/*
 * Checks the static Mediator. A message reaches only the subscribers of its exact type, and stops
 * reaching them after they unsubscribe. Launch and close messages move the shared wait dialog
 * balance, which never drops below zero and is reset by the close actions.
 */
using System.Collections.Generic;
using Siemens.Common.UI;
using Xunit;

public class MediatorTests
{
    private class Recorder : ISubscriber
    {
        public readonly List<IMediatorMessage> Received = new List<IMediatorMessage>();
        public void ReceiveMessage(IMediatorMessage message) => Received.Add(message);
    }

    private class Ping : IMediatorMessage { }
    private class Pong : IMediatorMessage { }

    [Fact]
    public void DeliversOnlyTheSubscribedTypeUntilUnsubscribed()
    {
        var recorder = new Recorder();
        Mediator.Subscribe(recorder, typeof(Ping));
        var ping = new Ping();
        Mediator.Publish(ping);
        Mediator.Publish(new Pong());
        // No list exists for Pong, so Publish counts it and returns, and only the ping is
        // recorded.
        Assert.Equal(new IMediatorMessage[] { ping }, recorder.Received);

        Mediator.Unsubscribe(recorder, typeof(Ping));
        Mediator.Publish(new Ping());
        Assert.Single(recorder.Received);
    }

    [Fact]
    public void WaitDialogBalanceFollowsLaunchesAndCloses()
    {
        // This is Mediator's single static instance, so the check after the close holds only if no
        // launch was left open before this test.
        var balance = Mediator.stuckBalance;
        Mediator.Publish(new LaunchWaitDialog2Message(null));
        Assert.False(balance.AnimationTimer_CheckForClose());
        Mediator.Publish(new CloseWaitDialog2Message());
        Assert.True(balance.AnimationTimer_CheckForClose());

        // A close with no launch does not go below zero, so the next launch still holds.
        Mediator.Publish(new CloseWaitDialog2Message());
        Mediator.Publish(new LaunchWaitDialog2Message(null));
        Assert.False(balance.AnimationTimer_CheckForClose());

        // This sets the balance to zero, whatever timedOut says.
        balance.AnimationTimer_CloseActions(true);
        Assert.True(balance.AnimationTimer_CheckForClose());
    }
}
