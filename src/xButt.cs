/*
 * User control that draws a numbered cell whose look depends on sidori, k, d and tag. sidori 1, or
 * 2 with d set, fills a tag-coloured circle behind white text. sidori 2 without d draws a short
 * line above the centre. k gives black text with no fill, and the tag-coloured frame is drawn
 * every time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace sideClasses
{
	public class xButt : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// tag indexes both arrays, so it must be 0–3.
		/// </summary>
		internal static Color[] tagColor= new Color[] { Color.SlateBlue, Color.Crimson, Color.DarkOrange, Color.Purple};
		internal static Brush[] tagBrush= new Brush[] {Brushes.SlateBlue, Brushes.Red, Brushes.DarkOrange, Brushes.Purple};
		public int num, sidori;
		public bool k, d;
		public int tag;
		private System.ComponentModel.IContainer components;
		public xButt()
		{
			sidori=0;
			InitializeComponent();
		}
		public xButt(int num)
		{
			sidori=0;
			this.num=num;
			InitializeComponent();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			if(sidori>-1)
			{
				Brush br=tagBrush[tag];
				// A new Pen is made only when k is false, and only that pen is disposed at the
				// end; Pens.Black is shared.
				Pen pen=k ? Pens.Black : new Pen(tagColor[tag]);
				if(sidori>0 && k==false) 
				{
				
					int offSet=6;
					if(sidori==2)
					{
						if(d)
						{
							// With offSet 6 this gives a 22×22 ellipse at (Width/2-10,
							// Height/2-10), centred one pixel right of and below the middle.
							e.Graphics.FillEllipse(br, Width/2-7-offSet/2, Height/2-4-offSet,16+offSet/2+offSet/2,16+offSet);
							br=Brushes.White;
						}
						else e.Graphics.DrawLine(pen, Width/2-1, Height/2-3-offSet, Width/2+7, Height/2-3-offSet);
					}
					if(sidori==1) 
					{
						e.Graphics.FillEllipse(br, Width/2-7-offSet/2, Height/2-4-offSet,16+offSet/2+offSet/2,16+offSet);
						br=Brushes.White;
					}
				}
				else br=Brushes.FloralWhite;
				if(k) br=Brushes.Black;
				// Text is drawn only when sidori is above 0, using whichever brush the branches
				// above chose.
				if(sidori>0) using(Font font=new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)))) e.Graphics.DrawString(Text, font, br, new PointF(Width/2-5,Size.Height/2-4));
				if(!k) pen.Dispose();
			}
				using(Pen frame=new Pen( tagColor[tag])) e.Graphics.DrawRectangle(frame,1,1, Width-2, Height-2);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Cursor = Cursors.Hand;
			// 
			// xButt
			// 
			this.Name = "xButt";

		}
		#endregion
	}
}
