using System.Drawing;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Scales designer sizes to the screen: a size laid out for a 1366x768 screen is multiplied by
    /// the ratio of the given screen bounds to that size.
    /// </summary>
    public class Responsive
    {
        private const float DesignWidth = 1366f, DesignHeight = 768f;
        private readonly Rectangle _bounds;
        private float _widthFactor = 1f, _heightFactor = 1f;

        public Responsive(Rectangle bounds)
        {
            _bounds = bounds;
        }

        public void SetMultiplicationFactor()
        {
            if (_bounds.Width > 0) _widthFactor = _bounds.Width / DesignWidth;
            if (_bounds.Height > 0) _heightFactor = _bounds.Height / DesignHeight;
        }

        /// <summary>dimension is "Width" or "Height"; e.g. 19 at "Height" on a 1080-high screen gives 26.</summary>
        public int GetMetrics(int value, string dimension)
        {
            var factor = dimension == "Width" ? _widthFactor : _heightFactor;
            return (int)(value * factor);
        }
    }
}
