/*
 * Stand-in for the Halo.UI skin library's image Button, written from the program's callers
 * (MainForm's menu and submit buttons). Over its BackgroundImage it draws NormalImage at rest,
 * MoveImage under the mouse and DownImage while pressed (an unset image falls back to the next
 * one, down to NormalImage, or leaves the background showing), then Caption in TextFont. It
 * accepts a transparent BackColor, and a disabled button raises no Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Halo.UI.Controls
{
    public class Button : Control
    {
        private Image normalImage, moveImage, downImage;
        private string caption;
        private Font textFont;
        private bool hover, pressed;

        public Button()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Image NormalImage { get { return normalImage; } set { normalImage = value; Invalidate(); } }

        public Image MoveImage { get { return moveImage; } set { moveImage = value; Invalidate(); } }

        public Image DownImage { get { return downImage; } set { downImage = value; Invalidate(); } }

        public string Caption { get { return caption; } set { caption = value; Invalidate(); } }

        /// <summary>Font of the caption; the control's Font when unset.</summary>
        public Font TextFont { get { return textFont ?? Font; } set { textFont = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = (pressed ? downImage : null) ?? (hover ? moveImage : null) ?? normalImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            if (!string.IsNullOrEmpty(caption))
            {
                TextRenderer.DrawText(e.Graphics, caption, TextFont, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (Enabled)
            {
                base.OnClick(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }
    }
}
