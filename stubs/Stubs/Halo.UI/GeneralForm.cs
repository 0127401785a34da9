/*
 * Stand-in for the Halo.UI skin library's GeneralForm, written from the program's callers
 * (MainForm, EmailSendForm and EmailSetForm derive from it). It is a borderless form framed by
 * four plain panels: TopMiddle (38 high, the title and a close button; dragging it moves the
 * window), BottomMiddle (25 high, the status line, and a size grip when SizeAble is set) and the
 * 1-pixel borders CenterLeft and CenterRight. contentPanel fills the space between them; the
 * derived designers put their controls on it. On every resize after the window exists,
 * GeneralForm_Resized lays contentPanel out again; derived forms override it to lay out their own
 * controls. No skin images are drawn: ChangeSkin only colours the frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Halo.UI.Forms
{
    public class GeneralForm : Form
    {
        protected readonly Panel contentPanel = new Panel();
        protected readonly Panel TopMiddle = new Panel { Dock = DockStyle.Top, Height = 38 };
        protected readonly Panel BottomMiddle = new Panel { Dock = DockStyle.Bottom, Height = 25 };
        protected readonly Panel CenterLeft = new Panel { Dock = DockStyle.Left, Width = 1 };
        protected readonly Panel CenterRight = new Panel { Dock = DockStyle.Right, Width = 1 };

        private readonly Label titleLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.Black };
        private readonly Label statusLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.Black };
        private readonly Label sizeGrip = new Label { Dock = DockStyle.Right, Width = 16, Cursor = Cursors.SizeNWSE, Visible = false };

        // Cursor position and window bounds when a drag on the title or the size grip began.
        private Point dragFrom;
        private Rectangle boundsFrom;

        public GeneralForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            var close = new System.Windows.Forms.Button { Dock = DockStyle.Right, Width = 38, Text = "X", FlatStyle = FlatStyle.Flat, ForeColor = Color.Black };
            close.Click += (s, e) => Close();
            TopMiddle.Controls.Add(titleLabel);
            TopMiddle.Controls.Add(close);
            BottomMiddle.Controls.Add(statusLabel);
            BottomMiddle.Controls.Add(sizeGrip);
            sizeGrip.Paint += (s, e) => ControlPaint.DrawSizeGrip(e.Graphics, sizeGrip.BackColor, sizeGrip.ClientRectangle);
            foreach (Control c in new Control[] { TopMiddle, titleLabel, sizeGrip })
            {
                c.MouseDown += (s, e) => { dragFrom = Cursor.Position; boundsFrom = Bounds; };
                c.MouseMove += Drag;
            }
            // The frame parts are added last so that they dock before anything else: the top and
            // bottom strips span the full width and the borders fill the height between them.
            Controls.Add(contentPanel);
            Controls.Add(CenterLeft);
            Controls.Add(CenterRight);
            Controls.Add(TopMiddle);
            Controls.Add(BottomMiddle);
        }

        public string StatusTitle
        {
            get { return statusLabel.Text; }
            set { statusLabel.Text = value; }
        }

        public Color StatusColor
        {
            get { return statusLabel.ForeColor; }
            set { statusLabel.ForeColor = value; }
        }

        public Font StatusFont
        {
            get { return statusLabel.Font; }
            set { statusLabel.Font = value; }
        }

        /// <summary>Whether the window can be resized through the grip at the bottom right.</summary>
        public bool SizeAble
        {
            get { return sizeGrip.Visible; }
            set { sizeGrip.Visible = value; }
        }

        /// <summary>The skin library shows a skin chooser with this; the stand-in has none.</summary>
        public bool ShowSelectSkinButton { get; set; }

        /// <summary>Folder of the skin images; the stand-in draws none.</summary>
        public string SkinFolder { get; set; }

        /// <summary>Colours the frame with the skin's name when it names a colour ("azure").</summary>
        public void ChangeSkin(string name)
        {
            Color color = Color.FromName(name);
            if (!color.IsKnownColor)
            {
                return;
            }
            foreach (Control part in new Control[] { TopMiddle, BottomMiddle, CenterLeft, CenterRight })
            {
                part.BackColor = color;
            }
        }

        protected virtual void GeneralForm_Resized()
        {
            contentPanel.Bounds = new Rectangle(CenterLeft.Width, TopMiddle.Height,
                ClientSize.Width - CenterLeft.Width - CenterRight.Width,
                ClientSize.Height - TopMiddle.Height - BottomMiddle.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Before the window exists a derived form may still be building its controls, which
            // its GeneralForm_Resized would touch.
            if (IsHandleCreated)
            {
                GeneralForm_Resized();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            titleLabel.Text = Text;
        }

        private void Drag(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int dx = Cursor.Position.X - dragFrom.X;
            int dy = Cursor.Position.Y - dragFrom.Y;
            if (sender == sizeGrip)
            {
                Size = new Size(boundsFrom.Width + dx, boundsFrom.Height + dy);
            }
            else
            {
                Location = new Point(boundsFrom.X + dx, boundsFrom.Y + dy);
            }
        }
    }
}
