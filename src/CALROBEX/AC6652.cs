/*
 * Opens device 0 through the native AC6652 wrapper when the window loads and keeps the returned
 * handle for the window's lifetime. A timer reads digital inputs 0 and 1 on each tick and shows
 * them in two labels. Each button parses its text box and writes that integer to digital output 0
 * or 1. Dispose closes the handle after the designer components are disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;     //调用DLL用到

namespace CALROBEX
{
	public class AC6652 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Native handle from AC6652_OpenDevice, shared by the tick and click handlers; Dispose
		/// treats zero as nothing to close.
		/// </summary>
		private nint hDevice;
		private System.Windows.Forms.Button DO1;
		private System.Windows.Forms.Button DO0;
		private System.Windows.Forms.TextBox textBox_DO1;
		private System.Windows.Forms.TextBox textBox_DO0;
		private System.Windows.Forms.Label DI1;
		private System.Windows.Forms.Label DI0;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AC6652()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new AC6652());
		}
		private void AC6652_Load(object sender, System.EventArgs e)
		{
			//打开设备返回对应的句柄
			hDevice = dlm.AC6652dlm.AC6652_OpenDevice(0);		
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			DI0.Text="0";
			DI1.Text="0";
			// Each input reading is an int shown as decimal text, e.g. a channel reading 1 shows
			// "1".
			DI0.Text = System.Convert.ToString(dlm.AC6652dlm.AC6652_DI(hDevice,0));
			DI1.Text = System.Convert.ToString(dlm.AC6652dlm.AC6652_DI(hDevice,1));
		} 

		private void DO1_Click(object sender, System.EventArgs e)
		{
			string strIodata = textBox_DO1.Text;
			int nIodata;
			// An empty box writes 0; text such as "abc" makes Convert.ToInt32 throw, so nothing is
			// written.
			if(strIodata=="")
				nIodata=0;
			else
				nIodata=System.Convert.ToInt32(strIodata);//把字符强制转换为整型  
			dlm.AC6652dlm.AC6652_DO(hDevice,1,nIodata);
		}

		private void DO0_Click(object sender, System.EventArgs e)
		{
			string strIodata = textBox_DO0.Text;
			int nIodata;
			if(strIodata=="")
				nIodata=0;
			else
				nIodata=System.Convert.ToInt32(strIodata);//把字符强制转换为整型  
			dlm.AC6652dlm.AC6652_DO(hDevice,0,nIodata);
		}
		/// <summary>
		/// 清理所有正在使用的资源。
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
			// Zeroing the handle after closing keeps a second Dispose call from closing it again.
			if(hDevice != 0)
			{
				dlm.AC6652dlm.AC6652_CloseDevice(hDevice);
				hDevice = 0;
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DO1 = new System.Windows.Forms.Button();
			this.DO0 = new System.Windows.Forms.Button();
			this.textBox_DO1 = new System.Windows.Forms.TextBox();
			this.textBox_DO0 = new System.Windows.Forms.TextBox();
			this.DI1 = new System.Windows.Forms.Label();
			this.DI0 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// DO1
			// 
			this.DO1.Location = new System.Drawing.Point(50, 97);
			this.DO1.Name = "DO1";
			this.DO1.Size = new System.Drawing.Size(75, 23);
			this.DO1.TabIndex = 2;
			this.DO1.Text = "DO1";
			this.DO1.UseVisualStyleBackColor = true;
			this.DO1.Click += new System.EventHandler(this.DO1_Click);
			// 
			// DO0
			// 
			this.DO0.Location = new System.Drawing.Point(50, 166);
			this.DO0.Name = "DO0";
			this.DO0.Size = new System.Drawing.Size(75, 23);
			this.DO0.TabIndex = 3;
			this.DO0.Text = "DO0";
			this.DO0.UseVisualStyleBackColor = true;
			this.DO0.Click += new System.EventHandler(this.DO0_Click);
			// 
			// textBox_DO1
			// 
			this.textBox_DO1.Location = new System.Drawing.Point(194, 97);
			this.textBox_DO1.Name = "textBox_DO1";
			this.textBox_DO1.Size = new System.Drawing.Size(75, 21);
			this.textBox_DO1.TabIndex = 4;
			// 
			// textBox_DO0
			// 
			this.textBox_DO0.Location = new System.Drawing.Point(194, 166);
			this.textBox_DO0.Name = "textBox_DO0";
			this.textBox_DO0.Size = new System.Drawing.Size(75, 21);
			this.textBox_DO0.TabIndex = 5;
			// 
			// DI1
			// 
			this.DI1.AutoSize = true;
			this.DI1.Location = new System.Drawing.Point(48, 50);
			this.DI1.Name = "DI1";
			this.DI1.Size = new System.Drawing.Size(23, 12);
			this.DI1.TabIndex = 6;
			this.DI1.Text = "DI1";
			// 
			// DI0
			// 
			this.DI0.AutoSize = true;
			this.DI0.Location = new System.Drawing.Point(192, 50);
			this.DI0.Name = "DI0";
			this.DI0.Size = new System.Drawing.Size(23, 12);
			this.DI0.TabIndex = 7;
			this.DI0.Text = "DI0";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// AC6652
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(358, 435);
			this.Controls.Add(this.DI0);
			this.Controls.Add(this.DI1);
			this.Controls.Add(this.textBox_DO0);
			this.Controls.Add(this.textBox_DO1);
			this.Controls.Add(this.DO0);
			this.Controls.Add(this.DO1);
			this.Name = "AC6652";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.AC6652_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
