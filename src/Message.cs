namespace Siemens.Common.UI
{
    /// <summary>
    /// The data a MessageBox shows and the button it returns; the DataContext of the box.
    /// </summary>
    public class Message
    {
        public string Uid { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxCaption Caption { get; set; }
        public string MessageResourceName { get; set; }
        public MessageBoxButtons Result { get; set; }
        public bool wpf_bEnableCheckBox { get; set; }
        public string wpf_CbText { get; set; }
        public bool wpf_bCheckBoxIsChecked { get; set; }
    }
}
