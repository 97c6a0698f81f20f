// Stand-in for MRG.Controls.UI.LoadingCircle: a control that draws a ring of spokes, turning while Active.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets { MacOSX }

        private readonly Timer _timer = new Timer();
        private int _position, _numberSpoke = 12, _innerRadius = 5, _outerRadius = 11, _spokeThickness = 2;
        private Color _color = Color.DarkGray;
        private StylePresets _preset;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            _timer.Interval = 100;
            _timer.Tick += (s, e) => { _position = (_position + 1) % _numberSpoke; Invalidate(); };
        }

        public bool Active
        {
            get => _timer.Enabled;
            set { _timer.Enabled = value; Invalidate(); }
        }

        public Color Color { get => _color; set { _color = value; Invalidate(); } }
        public int InnerCircleRadius { get => _innerRadius; set { _innerRadius = value; Invalidate(); } }
        public int OuterCircleRadius { get => _outerRadius; set { _outerRadius = value; Invalidate(); } }
        public int NumberSpoke { get => _numberSpoke; set { _numberSpoke = Math.Max(1, value); _position %= _numberSpoke; Invalidate(); } }
        public int SpokeThickness { get => _spokeThickness; set { _spokeThickness = Math.Max(1, value); Invalidate(); } }
        // Milliseconds between two steps of the turn.
        public int RotationSpeed { get => _timer.Interval; set => _timer.Interval = Math.Max(1, value); }

        public StylePresets StylePreset
        {
            get => _preset;
            set
            {
                _preset = value;
                if (value == StylePresets.MacOSX) { _innerRadius = 5; _outerRadius = 11; _numberSpoke = 12; _spokeThickness = 2; _position = 0; }
                Invalidate();
            }
        }

        // The spoke at the current position is drawn in full colour, the ones behind it fade; when not active all are faded.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var centre = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            for (int i = 0; i < _numberSpoke; i++)
            {
                int behind = (_position - i + _numberSpoke) % _numberSpoke;
                int alpha = Active ? 255 - behind * 200 / _numberSpoke : 60;
                double angle = 2 * Math.PI * i / _numberSpoke - Math.PI / 2;
                float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
                using (var pen = new Pen(Color.FromArgb(alpha, _color), _spokeThickness) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                    e.Graphics.DrawLine(pen, centre.X + cos * _innerRadius, centre.Y + sin * _innerRadius, centre.X + cos * _outerRadius, centre.Y + sin * _outerRadius);
            }
        }

        // Mono answers InvokeRequired false for a control without a handle (.NET asks the nearest
        // parent that has one), so a hidden spinner shown from a worker thread got its window, and
        // its queue, on that thread, and a later Invoke waited for ever. The window is made with
        // the parent's, on the parent's thread.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null) return;
            if (Parent.IsHandleCreated) CreateHandle();
            else Parent.HandleCreated += (s, a) => { if (!IsHandleCreated && !IsDisposed) CreateHandle(); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
