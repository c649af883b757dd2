// Stand-in for the Bunifu UI library's BunifuProgressBar: paints the
// Value / MaximumValue share of its width in ProgressColor over its BackColor.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    public class BunifuProgressBar : Control
    {
        private int value;

        public event EventHandler progressChanged;

        public int MaximumValue { get; set; } = 100;

        public Color ProgressColor { get; set; }

        /// <summary>
        /// BorderRadius is stored but never used in painting here, unlike Bunifu, which rounds the
        /// bar's corners.
        /// </summary>
        public int BorderRadius { get; set; }

        public int Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                Invalidate();
                progressChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ProgressColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, Width * Value / MaximumValue, Height);
            }
            base.OnPaint(e);
        }
    }
}
