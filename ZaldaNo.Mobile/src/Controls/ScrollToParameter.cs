/*
 * Immutable target of a scroll. Y defaults to 0 and animation defaults to on, so new
 * ScrollToParameter(100) scrolls to (100, 0) with animation.
 */
namespace ZaldaNo.Mobile.Controls
{
    /// <summary>
    /// Where ExtendedScrollView's ScrollToCommand scrolls to.
    /// </summary>
    public class ScrollToParameter
    {
        public double X { get; }

        public double Y { get; }

        public bool Animated { get; }

        public ScrollToParameter(double x, double y = 0, bool animated = true)
        {
            X = x;
            Y = y;
            Animated = animated;
        }
    }
}
