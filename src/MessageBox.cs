/*
 * Builds the dialog around a Message set as its DataContext and, when a main window exists, titles
 * it with the shortened main-window title. On a button click it copies that button's Tag into the
 * Message's Result and closes. The caller then reads the choice from the same Message object.
 */
using System.Windows;
using System.Windows.Controls;

namespace Siemens.Common.UI
{
	public partial class MessageBox
	{
		/// <summary>
		/// Default constructor. Sets the member variables.
		/// </summary>
		/// <param name="msg">Message object, which contains information for messageboxes.</param>
		public MessageBox(Message msg)
		{
			//assign the parameters
			InitializeComponent();

            this.DataContext = msg;

            if (Application.Current.MainWindow != null)
            {
                Title = new HelperTool().ShrinkMainTitle(Application.Current.MainWindow.Title);
            }
		}

        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            if (!(sender is Button))
            {
                return;
            }

            MessageBoxButtons result = MessageBoxButtons.None;
            Button button = sender as Button;
            if (button.Tag == null)
            {
                return;
            }

            // A Tag that is not a MessageBoxButtons value leaves Result as None, which
            // ShowMessageBoxExt later maps to a default for the button set.
            if (button.Tag is MessageBoxButtons)
            {
                result = (MessageBoxButtons)button.Tag;
            }

            Message msgObj = DataContext as Message;
            if (msgObj == null)
            {
                return;
            }

            msgObj.Result = result;
            this.Close();
        }

        private void CbButtonClick(object sender, RoutedEventArgs e)
        {
        }

	}

}
