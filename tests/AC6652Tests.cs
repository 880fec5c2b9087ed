using System;
using System.Windows.Forms;
using Xunit;

namespace CALROBEX.Tests
{
	/// <summary>
	/// The panel's jobs, run against the driver stand-in from stubs/, whose outputs read back on
	/// the inputs of the same number.
	/// </summary>
	public class AC6652Tests
	{
		[Fact]
		public void DO1WritesItsBoxToOutput1AndAnEmptyBoxWritesZero()
		{
			using(AC6652 form = new AC6652())
			{
				form.Show();
				Write(form, "DO1", "textBox_DO1", "5");
				WaitForLabel(form, "DI1", "5");
				Write(form, "DO1", "textBox_DO1", "");
				WaitForLabel(form, "DI1", "0");
			}
		}

		[Fact]
		public void DO0WritesItsBoxToOutput0AndDisposingReleasesTheCard()
		{
			using(AC6652 form = new AC6652())
			{
				form.Show();
				Write(form, "DO0", "textBox_DO0", "12");
				WaitForLabel(form, "DI0", "12");
			}
			// Disposing the panel closes the card, so that it can be opened again.
			nint hDevice = dlm.AC6652dlm.AC6652_OpenDevice(0);
			Assert.NotEqual((nint)(-1), hDevice);
			dlm.AC6652dlm.AC6652_CloseDevice(hDevice);
		}

		[Fact]
		public void BindingOpensWritesReadsAndClosesCard0()
		{
			nint hDevice = dlm.AC6652dlm.AC6652_OpenDevice(0);
			dlm.AC6652dlm.AC6652_DO(hDevice, 2, 9);
			Assert.Equal(9, dlm.AC6652dlm.AC6652_DI(hDevice, 2));
			dlm.AC6652dlm.AC6652_CloseDevice(hDevice);
		}

		private static void Write(Form form, string button, string textBox, string text)
		{
			form.Controls[textBox].Text = text;
			((Button)form.Controls[button]).PerformClick();
		}

		/// <summary>
		/// Pumps messages, so that the panel's timer ticks, until the label shows the text.
		/// </summary>
		private static void WaitForLabel(Form form, string label, string text)
		{
			DateTime deadline = DateTime.Now.AddSeconds(10);
			while(form.Controls[label].Text != text && DateTime.Now < deadline)
				Application.DoEvents();
			Assert.Equal(text, form.Controls[label].Text);
		}
	}
}
