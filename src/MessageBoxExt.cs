using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Siemens.Common.UI.Controls;

namespace Siemens.Common.UI
{
	/// <summary>
	/// Simple message box. Shows text and title.
	/// </summary>
	public partial class MessageBox : ToolWindow
	{
		/// <summary>
		/// Shows a modal message box with given button.
		/// </summary>
		/// <param name="textRN">Text for the box body. Text RN to be translated.</param>
		/// <param name="caption">A caption, which determines the icon.</param>
		/// <param name="buttons">A set of buttons to be shown.</param>
		/// <returns>A button clicked by user.</returns>
		public static MessageBoxButtons ShowModalMessageBox(string textRN, MessageBoxCaption caption, MessageBoxButtons buttons)
		{
            // The owner is the application's main window; if that is null, the box is centred on
            // the screen instead.
            MsgBoxExtension msgBoxExt = new MsgBoxExtension();
            return ShowMessageBoxExt(Application.Current.MainWindow, textRN, caption, buttons, ref msgBoxExt);
		}

        public static MessageBoxButtons ShowMessageBox(Window parent, string textRN, MessageBoxCaption caption, MessageBoxButtons buttons)
        {
            MsgBoxExtension msgBoxExt = new MsgBoxExtension();
            return ShowMessageBoxExt(parent, textRN, caption, buttons, ref msgBoxExt);
        }


        /// <summary>
        /// Shows the box modally and returns the clicked button. The checkbox state goes in and
        /// comes back through msgBoxExtension.
        /// </summary>
        public static MessageBoxButtons ShowMessageBoxExt(Window parent, string textRN, MessageBoxCaption caption,
                                 MessageBoxButtons buttons, ref MsgBoxExtension msgBoxExtension)
        {
            Message msg = new Message();
            // Specify the buttons to show.
            msg.Buttons = buttons;
            // Caption, this determines the icon.
            msg.Caption = caption;
            // The text to show.
            msg.MessageResourceName = textRN;

            // Any content other than String.Empty shows the checkbox with that text. Its initial
            // tick comes from bCheckboxState.
            if (msgBoxExtension.strCheckboxContent != String.Empty)
            {
                msg.wpf_bEnableCheckBox = true;
                msg.wpf_CbText = msgBoxExtension.strCheckboxContent;
            }
            else
            {
                msg.wpf_bEnableCheckBox = false;
                msg.wpf_CbText = String.Empty;
            }


            msg.wpf_bCheckBoxIsChecked = msgBoxExtension.bCheckboxState;


            MessageBox msgBox = new MessageBox(msg);
            // Load an icon
            Uri iconUri = null;
            // Captions without a case here keep the window's default icon.
            switch (caption)
            {
                case MessageBoxCaption.Error:   iconUri = new Uri("Error.ico", UriKind.RelativeOrAbsolute); break;
                case MessageBoxCaption.Information: iconUri = new Uri("Information.ico", UriKind.RelativeOrAbsolute); break;
                case MessageBoxCaption.Question: iconUri = new Uri("Question.ico", UriKind.RelativeOrAbsolute); break;
                case MessageBoxCaption.Warning: iconUri = new Uri("Warning.ico", UriKind.RelativeOrAbsolute); break;
            }
            if (iconUri != null)
            {
                // A failed icon load is ignored, so the message is still shown without the icon.
                try { msgBox.Icon = BitmapFrame.Create(iconUri); }
                catch { }
            }

            if (parent != null)
            {
                msgBox.Owner = parent;
                msgBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                msgBox.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            // Blocks until ButtonClick closes the window. If the window is closed any other way,
            // Result stays None.
            msgBox.ShowDialog();

            // If no button was clicked, fall back to a default result for the button set.
            if (msg.Result == MessageBoxButtons.None)
            {
                // Closing without a button gives OK for OK, otherwise Cancel where shown, else No.
                // These returns skip the checkbox write-back below, so the caller keeps its
                // earlier state.
                switch (buttons)
                {
                    case MessageBoxButtons.OK: return msg.Result = MessageBoxButtons.OK;
                    case MessageBoxButtons.OKCancel: return msg.Result = MessageBoxButtons.Cancel;
                    case MessageBoxButtons.YesNo: return msg.Result = MessageBoxButtons.No;
                    case MessageBoxButtons.YesNoCancel: return msg.Result = MessageBoxButtons.Cancel;
                }
            }
            // The ref parameter hands the checkbox state back to the caller.
            msgBoxExtension.bCheckboxState = msg.wpf_bCheckBoxIsChecked; 

            return msg.Result;
        }
	}
}
