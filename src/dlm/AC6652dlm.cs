/*
 * Declares static P/Invoke bindings into AC6652.DLL to open a device by number, read or write a
 * numbered digital channel, and close the handle. The other form calls these bindings without
 * creating an instance. The class is also an empty form whose designer code only sets its size and
 * an empty Load handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;     //调用DLL用到

namespace dlm
{
	public class AC6652dlm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The handle it returns is passed to the DI, DO and CloseDevice calls.
		/// </summary>
		[DllImport("AC6652.DLL", EntryPoint="AC6652_OpenDevice")]
		public static extern nint AC6652_OpenDevice(int dev_num);

		[DllImport("AC6652.DLL", EntryPoint="AC6652_DI")]
		public static extern int AC6652_DI(nint hDevice,int ionum);

		/// <summary>
		/// Writes iodata to channel ionum; the calling form ignores the int result.
		/// </summary>
		[DllImport("AC6652.DLL", EntryPoint="AC6652_DO")]
		public static extern int AC6652_DO(nint hDevice,int ionum,int iodata);

		[DllImport("AC6652.DLL", EntryPoint="AC6652_CloseDevice")]
		public static extern nint AC6652_CloseDevice(nint hHandle);
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AC6652dlm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Form1_Load(object sender, System.EventArgs e)
		{

		}
	}
}
