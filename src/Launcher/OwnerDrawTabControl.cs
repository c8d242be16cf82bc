/*
 * A TabControl that paints itself in flat custom colours with chamfered tabs. The constructor
 * turns on owner drawing and UserPaint so OnPaint does all the painting. That paint step fills the
 * background, outlines the page area, then draws each tab as a polygon shaped for Top or Bottom
 * alignment. The selected tab's shared edge is erased with the background colour so it joins the
 * page, and the tab text is centred. Brushes and pens are made from the colour properties on each
 * paint and disposed straight after.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
 
namespace Launcher
{
	/// <summary>
	/// オーナードローのTabControl.
	/// </summary>
	public class OwnerDrawTabControl : TabControl
	{
		/// <summary>
		/// These auto-properties override the base members, so the colours are stored here and read
		/// when painting.
		/// </summary>
		public override System.Drawing.Color ForeColor { get ;set ;}
		public override System.Drawing.Color BackColor { get ;set ;}
		public Color BorderColor { get ;set ;}
		
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public OwnerDrawTabControl()
		{
	        DrawMode = TabDrawMode.OwnerDrawFixed;
	        SetStyle(ControlStyles.UserPaint,true);
	        ForeColor = Color.Orange;
	        BackColor = Color.DimGray; 
	        BorderColor = Color.OrangeRed; 
		}
		
	    /// <summary>
	    /// タブ文字配置のテキスト縦書き指定時は、例外が発生.
	    /// </summary>
	    public new TabAlignment Alignment{
	        get{return base.Alignment;}
	        set{
	            // DrawTab only builds Top shapes and, in its else branch, Bottom shapes. Left or
	            // Right would be drawn with the wrong shape, so they are rejected.
	            if( value == System.Windows.Forms.TabAlignment.Left ||  System.Windows.Forms.TabAlignment.Right == value  ){
	                throw new ArgumentException("bad alignment.");
	            }
	            base.Alignment = value; 
	        }
	    }   

		/// <summary>
		/// オーバーライド.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e){
			if( !this.Visible ){
				return;
			}
			// The whole control is painted here, and the base OnPaint is not called.
			DrawOrderControl(e.Graphics);
		}
  	
		/// <summary>
		/// コントロール描画関数.
		/// </summary>
		internal void DrawOrderControl(Graphics g)
		{
			if( !this.Visible ){
				return;
			}
			
			Rectangle all = this.ClientRectangle;
			Rectangle disp = this.DisplayRectangle;
			
			using(Brush bk = CreateBackBrush()){
				g.FillRectangle(bk,all);
			}
			int borderW = SystemInformation.Border3DSize.Width;
				using(Pen p = CreateBorderPen()){
				// Growing the page rectangle by the 3D border width on each side puts the outline
				// just outside the page content. For example, a width of 2 makes it 4 pixels wider
				// and taller.
				disp.Inflate(borderW,borderW);
				g.DrawRectangle(p,disp);
			}
			for(int i=0;i<this.TabCount;i++){
				DrawTab(g,this.TabPages[i],i);
			}
		}
		/// <summary>
		/// 各タブ描画関数.
		/// </summary>
		internal void DrawTab(Graphics g
		                      ,TabPage currentPage
		                      ,int index)
		{
			Rectangle r = GetTabRect(index);
			// タブ文字描画位置は軸座標系
			RectangleF recTabText = GetTabRect(index);

			// With 3 and 3, a Top tab from (10,0) to (60,20) gets its upper corners cut along
			// (10,3)-(13,0) and (57,0)-(60,3).
			int chipR = 3; // タブの左右の端点の斜め加工量.	
			int chipB = 3; // タブの下端の斜め加工量.		
			if( this.Alignment == TabAlignment.Top){				
				// The last point repeats the first, so the outline is closed.
				Point[] lineP = {
					new Point(r.Left,r.Bottom)
					,new Point(r.Left,r.Top+chipB)
					,new Point(r.Left+chipR,r.Top)
					
					,new Point(r.Right-chipR,r.Top)
					,new Point(r.Right,r.Top+chipB)
					,new Point(r.Right,r.Bottom)
					,new Point(r.Left,r.Bottom)
				};
				// 背景描画.
				using(Brush bk = CreateBackBrush()){
					g.FillPolygon(bk,lineP);
				}
				// 枠線描画.
				using(Pen p = CreateBorderPen()){				
					g.DrawPolygon(p,lineP);
				}
			}else{
				Point[] lineP = {
					// 開始点
					new Point(r.Left,r.Top)
					,new Point(r.Right,r.Top)
	
					,new Point(r.Right,r.Bottom-chipB)
					,new Point(r.Right - chipR,r.Bottom)
					,new Point(r.Left + chipR,r.Bottom)
					,new Point(r.Left,r.Bottom-chipB)
					// 終端点(閉曲線描画のため、開始点と同じ。)
					,new Point(r.Left,r.Top)
				};
				// 背景描画.
				using(Brush bk = CreateBackBrush()){
					g.FillPolygon(bk,lineP);
				}
				// 枠線描画.
				using(Pen p = CreateBorderPen()){					
					g.DrawPolygon(p,lineP);
				}
			}
			// 選択状態のみ.
			if(this.SelectedIndex==index){
				using(Pen p = CreateBackPen()){
					if(this.Alignment == TabAlignment.Top){
						// Running from Left+1 to Right-1 leaves the tab's side borders intact. Two
						// lines are drawn for Top tabs, and three for Bottom in the else branch.
						g.DrawLine(p,r.Left+1,r.Bottom,r.Right-1,r.Bottom);
						g.DrawLine(p,r.Left+1,r.Bottom+1,r.Right-1,r.Bottom+1);
					}else{
						g.DrawLine(p,r.Left+1,r.Top,r.Right-1,r.Top);
						g.DrawLine(p,r.Left+1,r.Top-1,r.Right-1,r.Top-1);
						g.DrawLine(p,r.Left+1,r.Top-2,r.Right-1,r.Top-2);
					}
				}
			}
			using(Brush br = CreateForeBrush()){
				using(StringFormat sf = new StringFormat()){
					sf.Alignment = StringAlignment.Center;
				    sf.LineAlignment = StringAlignment.Center;
					// The text is centred both ways in the full tab rectangle, ignoring the cut
					// corners.
					g.DrawString(currentPage.Text, this.Font,br,recTabText,sf);
				}
			}
		}
		
		/// <summary>
		/// グラフィックリソース作成関数.
		/// </summary>
		internal Brush CreateForeBrush(){
			// Each call returns a new GDI object; callers wrap it in using so it is disposed after
			// one drawing step.
			return new SolidBrush(ForeColor);
		}
		/// <summary>
		/// グラフィックリソース作成関数.
		/// </summary>
		internal Brush CreateBackBrush(){
			return new SolidBrush(BackColor);
		}
		/// <summary>
		/// グラフィックリソース作成関数.
		/// </summary>
		internal Pen CreateBorderPen(){
			return new Pen(BorderColor);		
		}
		/// <summary>
		/// グラフィックリソース作成関数.
		/// </summary>
		internal Pen CreateBackPen(){
			return new Pen(BackColor);		
		}
	}
}
