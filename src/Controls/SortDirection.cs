namespace Siemens.Common.UI.Controls
{
    /// <summary>
    /// Defines the sorting direction for a <see cref="IDGridColumnValueComparer"/>.
    /// Ascending:  Sort the items from lowest to highest value.
    /// Descending: Sort the items from highest to lowest value.
    /// None:       To avoid the need to map to <see cref="System.ComponentModel.ListSortDirection"/> in the Application.
    /// </summary>
    /// <remarks>The behavior is described in <see cref="System.Windows.Forms.SortOrder"/>.</remarks>
    public enum SortDirection
    {
        /// <summary>
        /// The numeric values match System.Windows.Forms.SortOrder (None 0, Ascending 1, Descending
        /// 2), so a cast between the two keeps the meaning.
        /// </summary>
        None = 0,
        Ascending = 1,
        Descending = 2
    }
}
