/*
 * Keeps a stack of open windows whose top is the current owner, and shows modal windows, file
 * dialogs and message boxes while dimming a grid named _grayoutArea in the main window. ShowDialog
 * pushes each dialog, sets its owner to the previous top, and pops it when the dialog returns. The
 * main window is pushed first through PushMainDialog, and message boxes are not shown until it has
 * loaded. AnyModalDialogActive is set around each modal show, and ReceiveMessage reads it to skip
 * the wait dialog asked for by a LaunchWaitDialog2Message. UI work runs through the cached
 * dispatcher's Invoke, and the message box path can be replaced by assigning ShowMsgBoxFunc.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using Siemens.Common.UI.Utilities;
using System.Windows.Input;

namespace Siemens.Common.UI
{
    /// <summary>
    /// Delegate method implementation.
    /// </summary>
    public delegate MessageBoxButtons WindowManagerShowMessageBoxDelegate(string uid, string contentRN, MessageBoxCaption caption, MessageBoxButtons buttons, bool autoSize);

    public class WindowManager : ISubscriber
    {
        /// <summary>
        /// Becomes true once the window given to PushMainDialog has raised Loaded, or at once if it
        /// was already loaded; InternalShowMessageBoxReal returns Cancel while it is false.
        /// </summary>
        private bool mainDialogLoaded = false;

        public WindowManager()
        {
            // Registers for LaunchWaitDialog2Message so that ReceiveMessage is called for wait
            // dialog requests.
            Mediator.Subscribe(this, typeof(LaunchWaitDialog2Message));

            AnyModalDialogActive = false;
            // Defaults the message box hook to the built-in implementation; assigning null makes
            // ShowMessageBox return None.
            ShowMsgBoxFunc = InternalShowMessageBox;
        }

        #region private member variables
        // The parent window is on top of this stack.
        private Stack<Window> m_Dialogs = new Stack<Window>();
        #endregion


        private Stack<Window> Dialogs
        {
            get
            {
                return this.m_Dialogs;
            }
        }


        /// <summary>
        /// Pushes the main window as the bottom of the stack, so later dialogs take it as owner.
        /// Call this before any message box, since MainDialogLoaded only turns true through here.
        /// </summary>
        public void PushMainDialog(Window w)
        {
            this.Dialogs.Push(w);

            if (!w.IsLoaded)
                w.Loaded += MainDialog_Loaded;
            else
                mainDialogLoaded = true;
        }

        public bool MainDialogLoaded
        {
            get
            {
                return this.mainDialogLoaded;
            }
        }

        private void MainDialog_Loaded(object sender, RoutedEventArgs e)
        {
            mainDialogLoaded = true;
        }

        #region Show Dialog APIs
        public WindowManagerShowMessageBoxDelegate ShowMsgBoxFunc { get; set; }

        /// <summary>
        /// true while a modal dialog is shown; suppresses the wait dialog.
        /// </summary>
        public bool AnyModalDialogActive {get; private set;} 

        /// <summary>
        /// Shows a window modally with the stack top as owner and the overlay dimmed, returning the
        /// window's DialogResult. The inner finally pops the dialog and the outer finally resets
        /// the overlay and flag, so the stack stays balanced when ShowDialog throws.
        /// </summary>
        public bool? ShowDialog(Window dialog)
        {
            AnyModalDialogActive = true;
            MakeGray();
            bool? result;
            try
            {
                if (m_Dialogs.Count > 0)
                {
                    try
                    {
                        // An owner that can't be assigned is cleared, and the dialog is still
                        // shown.
                        dialog.Owner = m_Dialogs.Peek();
                    }
                    catch
                    {
                        dialog.Owner = null;
                    }
                    dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    m_Dialogs.Push(dialog);
                    try
                    {
                        // Asks any open wait dialog to close before the nested modal loop starts.
                        Mediator.Publish(new CloseWaitDialog2Message());	// add to push the messagePump

                        result = dialog.ShowDialog();
                    }
                    finally
                    {
                        m_Dialogs.Pop();
                    }
                }
                else
                {
                    // With an empty stack there is no owner, so the dialog becomes the first entry
                    // and is centered on the screen.
                    m_Dialogs.Push(dialog);
                    try
                    {
                        dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                        result = dialog.ShowDialog();
                    }
                    finally
                    {
                        m_Dialogs.Pop();
                    }
                }
            }
            finally
            {
                // Also when the dialog fails to show, so the overlay and the flag do not stay set.
                MakeNormal();
                AnyModalDialogActive = false;
            }
            return result;
        }

        public bool? ShowDialog(FileDialog dialog)
        {
            return ShowDialog(dialog, false);
        }

        /// <summary>
        /// Runs on the cached dispatcher and shows a fresh copy of the given dialog, so the same
        /// configured dialog object can be passed in again. Only Save and Open dialogs are copied,
        /// and the title is carried over only when bShowTitle is true.
        /// </summary>
        public bool? ShowDialog(FileDialog dialog, bool bShowTitle = false)
        {
            return DispatcherCache.CachedDispatcher.Invoke(() =>
            {
                FileDialog cloneDlg = null;
                if (dialog is SaveFileDialog) //Clone one. To avoid the issue that one Open/Save File Dialog can be only shown once(by calling ShowDialog)
                {
                    cloneDlg = new SaveFileDialog();
                    cloneDlg.AddExtension = dialog.AddExtension;
                    cloneDlg.DefaultExt = dialog.DefaultExt;
                    cloneDlg.CheckFileExists = dialog.CheckFileExists;
                    cloneDlg.CheckPathExists = dialog.CheckPathExists;
                    cloneDlg.Filter = dialog.Filter;
                    cloneDlg.ValidateNames = dialog.ValidateNames;
                    cloneDlg.FileName = dialog.FileName;
                    (cloneDlg as SaveFileDialog).OverwritePrompt = (dialog as SaveFileDialog).OverwritePrompt;
                    if (bShowTitle)
                        cloneDlg.Title = dialog.Title;
                }
                if (dialog is OpenFileDialog) //Clone one. To avoid the issue that one Open/Save File Dialog can be only shown once(by calling ShowDialog)
                {
                    cloneDlg = new OpenFileDialog();
                    cloneDlg.CheckFileExists = dialog.CheckFileExists;
                    (cloneDlg as OpenFileDialog).Multiselect = (dialog as OpenFileDialog).Multiselect;
                    cloneDlg.CheckPathExists = dialog.CheckPathExists;
                    cloneDlg.Filter = dialog.Filter;
                    cloneDlg.ValidateNames = dialog.ValidateNames;
                    cloneDlg.FileName = dialog.FileName;
                    if (bShowTitle)
                        cloneDlg.Title = dialog.Title;
                }
                bool? result = ShowDialogReal(cloneDlg);
                // Writes the copy's FileName back to the caller's dialog; other results, such as
                // FileNames of a multiselect open dialog, are not copied back.
                dialog.FileName = cloneDlg.FileName;
                return result;
            });
        }

        /// <summary>
        /// Shows a file dialog with the overlay dimmed and the modal flag set; unlike
        /// ShowDialog(Window), it does not push anything onto the window stack.
        /// </summary>
        public bool? ShowDialogReal(FileDialog dialog)
        {
            MakeGray();
            AnyModalDialogActive = true;
            Mediator.Publish(new CloseWaitDialog2Message());
            // Sets the overlay straight to its final tint, black at alpha 0x40 (64 of 255),
            // replacing the brush that MakeGray may still be animating.
            VisualTreeHelperEx.FindVisualChild<Grid>(Application.Current.MainWindow, x =>
            {
                return x.Name == "_grayoutArea";

            }).Background = new SolidColorBrush(Color.FromArgb(0x40, 0x0, 0x0, 0x0));

            try
            {
                return dialog.ShowDialog();
            }
            finally
            {
                AnyModalDialogActive = false;
                MakeNormal();
            }
        }

        /// <summary>
        /// Note: this is the most used function to show MessageBox
        /// </summary>
        /// <param name="uid">a unique id, typically used to load the title and so on, like MessageBox1001, </param>
        /// <param name="contentRN">the content resource name of messagebox</param>
        /// <param name="caption">the caption of the resource name</param>
        /// <param name="buttons">The buttons to show in the messagebox</param>
        /// <param name="autoSize">A flag to indicate whether autosize the messagebox width</param>
        /// <returns></returns>
        public MessageBoxButtons ShowMessageBox(string uid, string contentRN, MessageBoxCaption caption, MessageBoxButtons buttons, bool autoSize = false)
        {
            // Routes through the replaceable hook; with no hook set, nothing is shown and None is
            // returned.
            if (ShowMsgBoxFunc != null)
                return ShowMsgBoxFunc(uid, contentRN, caption, buttons, autoSize);
            return MessageBoxButtons.None;
        }
        private MessageBoxButtons InternalShowMessageBox(string uid, string contentRN, MessageBoxCaption caption, MessageBoxButtons buttons, bool autoSize)
        {
            // Invokes the real implementation on the cached dispatcher with the arguments passed
            // separately, then unboxes the returned button.
            object o =  DispatcherCache.CachedDispatcher.Invoke(new WindowManagerShowMessageBoxDelegate((a, b, c, d, e) =>
            {
                return InternalShowMessageBoxReal(a, b, c, d, e);
            }), uid, contentRN, caption, buttons, autoSize);
            return (MessageBoxButtons)o;
        }

        //init the messagebox with uid;
        private MessageBoxButtons InternalShowMessageBoxReal(string uid, string contentRN, MessageBoxCaption caption, MessageBoxButtons buttons, bool autoSize)
        {
            // Until the main window has loaded, the box is not shown and Cancel is reported.
            if (!mainDialogLoaded)
                return MessageBoxButtons.Cancel;
            Cursor currentCursor = null;
            // Snapshots the cursor change counter and clears any override cursor, so a normal
            // pointer shows over the box.
            int mouseChangeNow = Mediator.numOfCursorChanges;
            DispatcherCache.CachedDispatcher.Invoke(new System.Action(() =>
            {
                currentCursor = Mouse.OverrideCursor;
                Mouse.OverrideCursor = null;
            }));
            Message message = new Message() { Uid = uid, Buttons = buttons, Caption = caption, MessageResourceName = contentRN };
            MessageBox dlg = new MessageBox(message);
            // Auto size fixes both Width and MaxWidth at 800.
            if (autoSize)
                dlg.Width = dlg.MaxWidth = 800;

            try
            {
                ShowDialog(dlg); //common behavior, show dialog
            }
            catch
            {
                // A failure to show the box reports Cancel, after the cursor is put back below.
                message.Result = MessageBoxButtons.Cancel;
            }

            // A box closed without a button choice gets a default for its button set: OK gives OK,
            // OKCancel and YesNoCancel give Cancel, and YesNo gives No; any other button set keeps
            // None.
            if (message.Result == MessageBoxButtons.None) //if none if clicked, it's like cancel
            {
                if (buttons == MessageBoxButtons.OK)
                    message.Result = MessageBoxButtons.OK;
                if (buttons == MessageBoxButtons.OKCancel)
                    message.Result = MessageBoxButtons.Cancel;
                if (buttons == MessageBoxButtons.YesNo)
                    message.Result = MessageBoxButtons.No;
                if (buttons == MessageBoxButtons.YesNoCancel)
                    message.Result = MessageBoxButtons.Cancel;
            }

            // The saved cursor is put back only if the counter still equals the snapshot. For
            // example, a snapshot of 3 and a current value of 4 means another change happened
            // while the box was open, and that newer cursor is kept.
            if (mouseChangeNow == Mediator.numOfCursorChanges) //nobody has changed the cursor meanwhile, restore it
                DispatcherCache.CachedDispatcher.Invoke(new System.Action(() =>
                {
                    Mouse.OverrideCursor = currentCursor;
                }));

            return message.Result;
        }
        #endregion

        #region ISubscriber implementations
        /// <summary>
        /// For a LaunchWaitDialog2Message, shows a wait dialog over the stack top and passes along
        /// its Process, unless a modal dialog is already up. The wait dialog is shown modally, so
        /// this call blocks until it closes.
        /// </summary>
        public void ReceiveMessage(IMediatorMessage message)
        {
            if (message is LaunchWaitDialog2Message)
            {
                if (!AnyModalDialogActive)
                {
                    var dlg = new WaitDialog()
                    {
                        Owner = m_Dialogs.Peek(),
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        Process = (message as LaunchWaitDialog2Message).Process
                    };
                    dlg.ShowDialog();
                }
            }
        }

        private static object syncObject = new object();
        #endregion

        #region utilities functions
        /// <summary>
        /// Dims the overlay on the cached dispatcher's thread, so it can be called from another
        /// thread.
        /// </summary>
        public static void MakeGray()
        {
            DispatcherCache.CachedDispatcher.Invoke(() =>
                {
                    MakeGrayReal();
                });
        }

        private static void MakeGrayReal()
        {
            Panel panel = GetGrayoutPanel();
            if (panel != null)
            {
                // A frozen or sealed brush can't be animated, so it is replaced by a new brush at
                // the final colour. Otherwise the colour fades to black at alpha 0x40 over 200 ms.
                if (panel.Background.IsFrozen || panel.Background.IsSealed)
                {
                    panel.Background = new SolidColorBrush(Color.FromArgb(0x40, 0x0, 0x0, 0x0));
                    return;
                }
                panel.Background.BeginAnimation(SolidColorBrush.ColorProperty,
                    new ColorAnimation()
                    {
                        To = Color.FromArgb(0x40, 0x0, 0x0, 0x0),
                        Duration = TimeSpan.FromMilliseconds(200)
                    });
            }
        }

        public static void MakeNormal()
        {
            DispatcherCache.CachedDispatcher.Invoke(() =>
            {
                MakeNormalReal();
            });
        }
        private static void MakeNormalReal()
        {
            // While the main window is disabled, the overlay is left dimmed.
            if (Application.Current.MainWindow != null && !Application.Current.MainWindow.IsEnabled)
                return;

            Panel panel = GetGrayoutPanel();
            if (panel != null)
            {
                if (panel.Background.IsFrozen || panel.Background.IsSealed)
                {
                    // Alpha 0 makes the overlay fully transparent but keeps a brush that can be
                    // animated, so the next MakeGray fades it instead of replacing it.
                    panel.Background = new SolidColorBrush(Color.FromArgb(0, 0x0, 0x0, 0x0));
                    return;
                }
                panel.Background.BeginAnimation(SolidColorBrush.ColorProperty,
                new ColorAnimation()
                {
                    To = Color.FromArgb(0, 0x0, 0x0, 0x0),
                    Duration = TimeSpan.FromMilliseconds(200)
                });
            }
        }

        /// <summary>
        /// Finds the dimming grid by the name _grayoutArea among the main window's visual
        /// descendants; returns null when there is no main window.
        /// </summary>
        public static Panel GetGrayoutPanel()
        {
            Window wnd = Application.Current.MainWindow;
            if (wnd == null)
                return null;
            return VisualTreeHelperEx.FindVisualChild<Grid>(wnd, x =>
            {
                return x.Name == "_grayoutArea";

            });
        }
        #endregion
    }
}
