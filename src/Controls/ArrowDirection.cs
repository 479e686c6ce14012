namespace Siemens.Common.UI.Controls
{
    /// <summary>
    /// Enumeration for the definition of the direction an arrow should point to
    /// </summary>
    public enum ArrowDirection
    {
        /// <summary>
        /// Values are implicit ordinals, starting at Left = 0.
        /// </summary>
        Left,
        Right,
        Up,
        Down
    }
}
