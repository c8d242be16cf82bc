/*
 * A group box that sets UserPaint and, only while it is visible and IsHighlighted is true, draws a
 * one-pixel inset rectangle in BorderColor. OnPaint does not call the base painting.
 */
using System.Windows.Forms;
using System.Drawing;

namespace App
{
	internal class AccentGroupBox : GroupBox
	{
		private Color mBorderColor;
		private bool mHighlighted;
		//-------------------------------------------------------------------
		public Color BorderColor
		{
			get { return this.mBorderColor; }
			// Setting the color does not invalidate, so a new color shows at the next repaint.
			set { this.mBorderColor = value; }
		}

		//-------------------------------------------------------------------
		public bool IsHighlighted
		{
			get { return this.mHighlighted; }
			set { this.mHighlighted = value; this.Invalidate(); }
		}

		//-------------------------------------------------------------------
		public AccentGroupBox()
		{
			this.SetStyle(ControlStyles.UserPaint, true);
			this.BorderColor = Color.FromArgb(255, 102, 0);
			this.IsHighlighted = false;
		}
		//-------------------------------------------------------------------
		protected override void OnPaint(PaintEventArgs pevent)
		{
			if (!this.Visible || !this.IsHighlighted) {
				return;
			}
			Rectangle rc = this.ClientRectangle;
			
			using (Pen xPen = CreateBorderPen()) {
				// Each edge moves in by one pixel: a 100x50 client area gives a rectangle at (1,1)
				// sized 98x48, which stays inside the control.
				rc.Inflate(-1, -1);
				pevent.Graphics.DrawRectangle(xPen, rc);
			}

		}

		//-------------------------------------------------------------------
		internal Pen CreateBorderPen()
		{
			return new Pen(BorderColor);
		}
	}
}
