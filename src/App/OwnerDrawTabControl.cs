/*
 * Paints a tab control entirely by itself using three colours. BackColor fills the body and tabs,
 * BorderColor outlines the page area and each tab, and ForeColor draws the tab text. OnPaint calls
 * PaintTabControl, which fills the client area, frames the page area and then calls PaintTab for
 * each tab in index order. Each drawing step takes a new brush or pen from the Create methods and
 * disposes it at once.
 */
using System.Windows.Forms;
using Launcher;
using System.Drawing;
using System;
using System.Drawing.Drawing2D;

namespace App
{
    /// <summary>
    /// Orange配色のタブページ実装.
    /// </summary>
    public class OwnerDrawTabControl : TabControl
    {
        /// <summary>
        /// フォアカラー.
        /// </summary>
        private Color foreColor;
        /// <summary>
        /// バックカラー.
        /// </summary>
        private Color backColor;
        /// <summary>
        /// ボーダーカラー.
        /// </summary>
        private Color borderColor;

        /// <summary>
        /// フォアカラー.
        /// </summary>
        public override Color ForeColor
        {
            // ForeColor and BackColor keep the colour in a field and never call the base property,
            // so setting them does not repaint the control by itself.
            get { return foreColor; }
            set { foreColor = value; }
        }

        /// <summary>
        /// バックカラー.
        /// </summary>
        public override Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// ボーダーカラー.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        public OwnerDrawTabControl()
        {
            // OwnerDrawFixed together with UserPaint makes OnPaint responsible for the whole
            // control, body included, not just the tab headers.
            DrawMode = TabDrawMode.OwnerDrawFixed;    // 特殊描画を行うモード
            SetStyle(ControlStyles.UserPaint, true);  // ユーザが描写する
            ForeColor = Color.Orange;
            BackColor = Color.DimGray;
            BorderColor = Color.OrangeRed;
        }

        /// <summary>
        /// タブの配置指定.
        ///
        /// 上のみ可.
        /// </summary>
        public TabAlignment HeaderAlignment
        {
            get { return Alignment; }
            set
            {
                // Any alignment other than Top throws ArgumentException. This check guards only
                // this property, not the base Alignment.
                if (TabAlignment.Top != value)
                {
                    throw new ArgumentException("bad alignment.");
                }
                Alignment = value;
            }
        }

        /// <summary>
        /// Control.OnPaintメソッドのオーバーライド.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Visible) {
                return;
            }
            PaintTabControl(e.Graphics);
        }

        internal void PaintTabControl(Graphics graphics)
        {
            if (!Visible) {
                return;
            }

            Rectangle rect = ClientRectangle;        // book body
            Rectangle pageRect = DisplayRectangle;   // pages

            using (Brush brush = CreateFillBrush()) {
                graphics.FillRectangle(brush, rect);
            }

            int borderWidth = SystemInformation.Border3DSize.Width;
            using (Pen pen = CreateBorderPen()) {
                // Grows the page rectangle by the 3D border width so the frame sits just outside
                // the page contents rather than on them.
                pageRect.Inflate(borderWidth, borderWidth);
                graphics.DrawRectangle(pen, pageRect);
            }

            for (int i = 0; i < TabCount; i++) {
                PaintTab(graphics, TabPages[i], i);
            }
        }

        internal void PaintTab(Graphics graphics, TabPage page, int index)
        {
            Rectangle rect = GetTabRect(index);        // tab header
            RectangleF textRect = GetTabRect(index);   // tab header
            int radius = 3;                           // デフォルトより若干崩す
            int cutHeight = 3;                        //     〃

            // Seven points trace a tab with clipped corners and return to the start. For a Top tab
            // spanning x 10 to 70 and y 0 to 20 they run (10,20), (10,3), (13,0), (67,0), (70,3),
            // (70,20), (10,20).
            Point[] points = new Point[7];
            if (TabAlignment.Top == HeaderAlignment) {
                points[0] = new Point(rect.Left, rect.Bottom);
                points[1] = new Point(rect.Left, rect.Top + cutHeight);
                points[2] = new Point(rect.Left + radius, rect.Top);
                points[3] = new Point(rect.Right - radius, rect.Top);
                points[4] = new Point(rect.Right, rect.Top + cutHeight);
                points[5] = new Point(rect.Right, rect.Bottom);
                points[6] = new Point(rect.Left, rect.Bottom);
            }
            else {
                points[0] = new Point(rect.Left, rect.Top);
                points[1] = new Point(rect.Right, rect.Top);
                points[2] = new Point(rect.Right, rect.Bottom - cutHeight);
                points[3] = new Point(rect.Right - radius, rect.Bottom);
                points[4] = new Point(rect.Left + radius, rect.Bottom);
                points[5] = new Point(rect.Left, rect.Bottom - cutHeight);
                points[6] = new Point(rect.Left, rect.Top);
            }

            using (Brush brush = CreateFillBrush()) {
                graphics.FillPolygon(brush, points);
            }

            using (Pen pen = CreateBorderPen()) {
                graphics.DrawPolygon(pen, points);
            }

            // Lines in the fill colour cover the border along the edge shared with the page, so
            // the selected tab appears joined to it.
            if (index == SelectedIndex) {
                using (Pen pen = CreateSelectedTabPen()) {
                    switch (HeaderAlignment) {
                        case TabAlignment.Top:
                            graphics.DrawLine(pen, rect.Left + 1, rect.Bottom, rect.Right - 1, rect.Bottom);
                            graphics.DrawLine(pen, rect.Left + 1, rect.Bottom + 1, rect.Right - 1, rect.Bottom + 1);
                            break;

                        case TabAlignment.Bottom:
                            graphics.DrawLine(pen, rect.Left + 1, rect.Top, rect.Right - 1, rect.Top);
                            graphics.DrawLine(pen, rect.Left + 1, rect.Top - 1, rect.Right - 1, rect.Top - 1);
                            graphics.DrawLine(pen, rect.Left + 1, rect.Top - 2, rect.Right - 1, rect.Top - 2);
                            break;
                    }
                }
            }

            using (Brush brush = CreateTextBrush())
            using (StringFormat format = new StringFormat {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                }) {
                // The text is centred in the tab rectangle in the control's Font and ForeColor.
                graphics.DrawString(page.Text, Font, brush, textRect, format);
            }
        }

        internal Brush CreateTextBrush()
        {
            return new SolidBrush(ForeColor);
        }

        internal Brush CreateFillBrush()
        {
            return new SolidBrush(BackColor);
        }

        internal Pen CreateBorderPen()
        {
            return new Pen(BorderColor);
        }

        internal Pen CreateSelectedTabPen()
        {
            // Uses BackColor, not the border colour, because this pen paints over the border to
            // hide it.
            return new Pen(BackColor);
        }

    }
}
