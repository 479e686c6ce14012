/*
 * Holds one shared boxed true and one boxed false, created once, so callers can reuse them.
 */
namespace Siemens.Common.UI.Utilities
{
    public static class BooleanBoxes
    {
        public static readonly object FalseBox;

        // Summary:
        //     Box class for true.
        public static readonly object TrueBox;

        static BooleanBoxes()
        {
            BooleanBoxes.TrueBox = true;
            BooleanBoxes.FalseBox = false;
        }
    }

}
