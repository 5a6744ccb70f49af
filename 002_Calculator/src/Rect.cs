/*
 * Groups four integer edge values into one copyable struct.
 */
namespace Calculator
{
    public struct Rect
    {
        /// <summary>
        /// Internal, so code outside this assembly cannot read them.
        /// </summary>
        internal int left, top, right, bottom;
    }
}
