using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Siemens.Common.UI.Controls;

namespace Siemens.Common.UI
{
    public partial class WaitDialog : ToolWindow, ISubscriber
    {
        /// <summary>
        /// _animationIndex picks the frame, 0 to 29. _totalAnimationIndex counts all ticks since
        /// opening, for the timeout.
        /// </summary>
        private int _animationIndex = 0;
        private int _totalAnimationIndex = 0;
        private DispatcherTimer _animationTimer;
        private bool bDoCloseNow = false;

        public Action Process { get; set; }
        private int timeoutForWindowTimerTicks = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitDialog"/> class.
        /// </summary>
        public WaitDialog()
        {
            CanClose = true;

            // A CloseWaitDialog2Message only sets bDoCloseNow. The subscription is removed in
            // OnClosing.
            Mediator.Subscribe(this, typeof(CloseWaitDialog2Message));

            InitializeComponent();

            // update title
            Title = new HelperTool().ShrinkMainTitle(Application.Current.MainWindow.Title);

            // decide, if text in WaitDialog is changed
            if (!String.IsNullOrEmpty(Mediator.stuckBalance.strWaitDialogAddOnText))
            {
                AddOnTextLabel.Content = Mediator.stuckBalance.strWaitDialogAddOnText;
                AddOnTextLabel.IsEnabled = true;
            }
            


            // start Animation
            this._animationTimer = new DispatcherTimer();
            this._animationTimer.Tick += AnimationTimer_Tick;
            // 40 ms per tick gives 25 frames per second. The tick timeout below assumes this same
            // 40 ms.
            this._animationTimer.Interval = TimeSpan.FromMilliseconds(40);
            this._animationTimer.Start();

            // make sure, at least 120s will pass in the waitdialog
            // use value bigger than 120s, if set. Attention: zero is default value.
            int waitSeconds = (Mediator.stuckBalance.useAlternativeTimeoutWaitDialogSeconds == 0) ? 120 : Mediator.stuckBalance.useAlternativeTimeoutWaitDialogSeconds;
            // Zero means unset and becomes 120. Lower values are raised to 120, so 30 gives 120
            // and 300 stays 300.
            if (waitSeconds < 120)
                waitSeconds = 120;

            // Seconds converted to ticks, e.g. 120 s gives 120000 / 40 = 3000 ticks.
            this.timeoutForWindowTimerTicks = ((waitSeconds * 1000)/40);

            // Process runs on every activation, not only the first, so it can run again after the
            // dialog regains focus.
            this.Activated += WaitDialog_Activated;
        }

        private void WaitDialog_Activated(object sender, EventArgs e)
        {
            if (this.Process != null)
                this.Process();
        }

        /// <summary>
        /// Handles the Tick event of the AnimationTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            this._animationIndex++;
            this._totalAnimationIndex++;
            bool bDoTimedOut = false;

            // total timeout for this dialogue is reached
            if (this._totalAnimationIndex >= this.timeoutForWindowTimerTicks)
            {
                bDoTimedOut = true;
                this.bDoCloseNow = true;
            }

            // Wraps the frames to loop00 to loop29.
            if (this._animationIndex >= 30)
            {
                this._animationIndex = 0;
            }

            // Close conditions are checked only at indices 0, 10 and 20, i.e. every 400 ms. A
            // close request or timeout can therefore take up to 400 ms to act.
            if (this._animationIndex % 10 == 0)
            {
                if (Mediator.stuckBalance.AnimationTimer_CheckForClose() || this.bDoCloseNow)
                {
                    // Tells the close actions whether the timeout, rather than a request, ended
                    // the wait.
                    Mediator.stuckBalance.AnimationTimer_CloseActions(bDoTimedOut);

                    this.bDoCloseNow = false;
                    this.CanClose = true;
                    this.Close();
                }
            }

            // set animation
            imgSandClock.Source = new BitmapImage(new Uri(String.Format("/Siemens.Common.UI;component/Resources/progress/loop{0:00}.gif", this._animationIndex), UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Gets or sets a value indicating whether can close.
        /// </summary>
        /// <value><c>true</c> if can close; otherwise, <c>false</c>.</value>
        private bool CanClose { get; set; }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Window.Closing"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs"/> that contains the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!CanClose)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }

            base.OnClosing(e);

            // Remove event handler
            Mediator.Unsubscribe(this, typeof(CloseWaitDialog2Message));

            this._animationTimer.Stop();
            this._animationTimer.Tick -= AnimationTimer_Tick;

            // Resets the shared settings, so the next dialog uses 120 s and no add-on text unless
            // they are set again.
            Mediator.stuckBalance.useAlternativeTimeoutWaitDialogSeconds = 0;
            Mediator.stuckBalance.strWaitDialogAddOnText = null;
        }

        /// <summary>
        /// This method is called by the Mediator for message broadcasting.
        /// </summary>
        /// <param name="message">The incoming message.</param>
        public void ReceiveMessage(IMediatorMessage message)
        {
            if (message is CloseWaitDialog2Message)
            {
                // This only flags the request; the tick handler performs the close on the UI
                // thread.
                this.bDoCloseNow = true;
            }
        }
    }
}
