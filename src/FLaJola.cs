/*
 * Test window around a Weefs library: one button downloads and saves the library, and two others
 * list the stored tables for fixed parameters into the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sideClasses
{
	public class FLaJola : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label label1;
		private Weefs lj;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.ComponentModel.Container components = null;

		public FLaJola()
		{
			InitializeComponent();
			// Created after InitializeComponent because buildLib writes progress into label1
			// through this form.
			lj=new Weefs(this);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Info;
			this.label1.Location = new System.Drawing.Point(0, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 23);
			this.label1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(480, 8);
			this.button1.Name = "button1";
			this.button1.TabIndex = 2;
			this.button1.Text = "start";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Miriam Fixed", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.textBox1.Location = new System.Drawing.Point(8, 40);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(408, 272);
			this.textBox1.TabIndex = 3;
			this.textBox1.Text = "textBox1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(384, 8);
			this.button2.Name = "button2";
			this.button2.TabIndex = 4;
			this.button2.Text = "רשימה";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(472, 56);
			this.button3.Name = "button3";
			this.button3.TabIndex = 5;
			this.button3.Text = "button3";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// FLaJola
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 330);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Name = "FLaJola";
			this.Text = "FLaJola";
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			lj.buildLib();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Lists tables for 16 marked numbers, with the label for 8 taken from Weefs.retzef;
			// output stops at the first null entry.
			string[] st=lj.listRange(16,8,8);
			for(int n=0;n<st.Length;n++) {
				if(st[n]==null) return;
				textBox1.AppendText("\r\n "+st[n]);
				}
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			// Same listing for 13 marked numbers, labelled with the name for 5.
			string[] st=lj.listRange(13,5,5);
			for(int n=0;n<st.Length;n++) {
				if(st[n]==null) return;
				textBox1.AppendText("\r\n "+st[n]);
				}
		}
	}
}
