/*
 * User control with three read-only number boxes and the array p holding the same three values.
 * setOdds and setBlank update both, and text2Odds copies the box text back into p. save and load
 * persist only p, and load then refreshes the boxes.
 */
using System;
using System.Windows.Forms;
namespace sideClasses
{
	[Serializable()]
	public class PiLine: System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TextBox l1;
		public System.Windows.Forms.TextBox lx;
		public System.Windows.Forms.TextBox l2;
		private System.ComponentModel.Container components = null;
/// <summary>
/// p[0] pairs with l1, p[1] with lx and p[2] with l2; l1 sits rightmost at x 64 and l2 leftmost at
/// 0.
/// </summary>
public int[] p=new int[3];
#region save&load
public void save(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter) {
	formatter.Serialize(stream,p);
	}
public void load(System.IO.Stream stream, System.Runtime.Serialization.IFormatter formatter) {
	p=(int[])(formatter.Deserialize(stream));
	l1.Text=p[0].ToString();
	lx.Text=p[1].ToString();
	l2.Text=p[2].ToString();
	}
#endregion
public PiLine()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
public void setBlank() {
	p[0]=0;p[1]=0;p[2]=0;
	l1.Text="";lx.Text="";l2.Text="";
	}
public void text2Odds() {
	// Text that does not parse as an integer is ignored, leaving the previous value in p.
	try{p[0]=Convert.ToInt32(l1.Text);}catch{}
	try{p[1]=Convert.ToInt32(lx.Text);}catch{}
	try{p[2]=Convert.ToInt32(l2.Text);}catch{}
	}
public void setOdds(int n1, int nx,int n2) {
	p[0]=n1;p[1]=nx;p[2]=n2;
	l1.Text=n1.ToString();
	lx.Text=nx.ToString();
	l2.Text=n2.ToString();
	}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.l1 = new System.Windows.Forms.TextBox();
			this.lx = new System.Windows.Forms.TextBox();
			this.l2 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// l1
			// 
			this.l1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.l1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.l1.Location = new System.Drawing.Point(64, 0);
			this.l1.MaxLength = 3;
			this.l1.Multiline = true;
			this.l1.Name = "l1";
			this.l1.ReadOnly = true;
			this.l1.Size = new System.Drawing.Size(32, 29);
			this.l1.TabIndex = 0;
			this.l1.Text = "100";
			this.l1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lx
			// 
			this.lx.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lx.Location = new System.Drawing.Point(32, 0);
			this.lx.MaxLength = 3;
			this.lx.Multiline = true;
			this.lx.Name = "lx";
			this.lx.ReadOnly = true;
			this.lx.Size = new System.Drawing.Size(32, 29);
			this.lx.TabIndex = 1;
			this.lx.Text = "100";
			this.lx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// l2
			// 
			this.l2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.l2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.l2.Location = new System.Drawing.Point(0, 0);
			this.l2.MaxLength = 3;
			this.l2.Multiline = true;
			this.l2.Name = "l2";
			this.l2.ReadOnly = true;
			this.l2.Size = new System.Drawing.Size(32, 29);
			this.l2.TabIndex = 2;
			this.l2.Text = "100";
			this.l2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PiLine
			// 
			this.Controls.Add(this.l2);
			this.Controls.Add(this.lx);
			this.Controls.Add(this.l1);
			this.Name = "PiLine";
			this.Size = new System.Drawing.Size(96, 30);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
