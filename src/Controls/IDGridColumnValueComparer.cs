namespace Siemens.Common.UI.Controls
{
    using System.Collections;

    /// <summary>
    /// An extension of the standard <see cref="IComparer"/> interface that allows to get and set the current sort direction.
    /// </summary>
    public interface IDGridColumnValueComparer : IComparer
    {
        /// <summary>
        /// Sort direction of the comparer. If sort direction is descending, the results of the Compare method of IComparer
        /// have to be inverted to produce the correct sort result.
        /// </summary>
        /// <remarks>'Visual' implementations of this interface require a <see cref="System.Windows.Forms.SortOrder" /></remarks>
        SortDirection SortDirection { get; set; }

    }
}
