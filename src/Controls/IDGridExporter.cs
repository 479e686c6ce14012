namespace Siemens.Common.UI.Controls
{
    /// <summary>
    /// Interface for item export of a DGrid control.
    /// </summary>
    public interface IDGridExporter
    {
        /// <summary>
        /// Get formatted value.
        /// </summary>
        /// <param name="item">Collection item.</param>
        string ExportItem(object item);
    }
}
