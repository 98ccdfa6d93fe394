/*
 * Hosts a borderless, top-most 304x434 wizard window whose pages are UserControl_Base controls
 * stacked over one client area. Each page raises button events that are routed to the handlers
 * here. Those handlers call ActivateControl to bring the next page forward and tell it whether the
 * step went backwards. The path runs from the main page through the left or right settings and
 * enrollment pages to a done page and back to main. Closing is allowed only while the main page is
 * active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuataNor.Galvenix.Wave
{
#pragma warning disable 108
	public class Enrollment : Form
	{	
		/// <summary>
		/// Added to the window class style by CreateParams only when desktop composition is off.
		/// </summary>
		private const int CS_DROPSHADOW = 0x20000;
		private const int WM_NCHITTEST = 0x84;
		private const int WM_NCPAINT = 0x85;
		private const int WM_ACTIVATE = 0x6;
		private const int WM_SETFOCUS = 0x7;
		private const int WM_ACTIVATEAPP = 0x1C;
		private const int HTCLIENT = 0x1;
		private const int HTCAPTION = 0x2;
		public struct MARGINS 
		{ 
			public int leftWidth; 
			public int rightWidth; 
			public int topHeight; 
			public int bottomHeight; 
		} 

		[DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
		private static extern IntPtr CreateRoundRectRgn
		(
			int nLeftRect, // x-coordinate of upper-left corner
			int nTopRect, // y-coordinate of upper-left corner
			int nRightRect, // x-coordinate of lower-right corner
			int nBottomRect, // y-coordinate of lower-right corner
			int nWidthEllipse, // width of ellipse
			int nHeightEllipse // height of ellipse
		);

		[DllImport("dwmapi.dll")] 
		public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset); 

		[DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
		public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

		[DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
		public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

		[DllImport("user32.dll")]
		static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

		/// <summary>
		/// False until CreateParams is first read, then refreshed on every read and consulted by
		/// WndProc.
		/// </summary>
		private bool _aeroEnabled;
		/// <summary>
		/// The page last passed to ActivateControl; OnClosing compares it with the main page.
		/// </summary>
		private UserControl_Base _activeControl;

		private IContainer components;
		private UserControl_Main userControl_Main1;
		private UserControl_LeftSettings userControl_LeftSettings1;
		private UserControl_RightSettings userControl_RightSettings1;
		private UserControl_LeftEnrollment userControl_LeftEnrollment1;
		private UserControl_RightEnrollment userControl_RightEnrollment1;
		private UserControl_LeftEnrollmentDone userControl_LeftEnrollmentDone1;
		private UserControl_RightEnrollmentDone userControl_RightEnrollmentDone1;

		public Enrollment()
		{
			// The shared enrollment data is created only when missing, so a later instance of this
			// form keeps what an earlier one stored.
			if (Global.EnrollmentData == null)
			{
				Global.EnrollmentData = new EnrollmentData();
			}

			this.InitializeComponent();

			_aeroEnabled = false;

			this.FormBorderStyle = FormBorderStyle.None;
			this.DoubleBuffered = true;

			// Every page starts hidden, so after this loop only the main page is shown.
			foreach (object i in Controls)
			{
				UserControl_Base c = i as UserControl_Base;

				if (c != null)
				{
					c.Hide();
				}
			}

			this.ActivateControl(userControl_Main1, false);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// WinForms reads CreateParams when it creates the window handle, so the
				// composition check is made at that point.
				_aeroEnabled = this.CheckAeroEnabled();

				CreateParams cp = base.CreateParams;

				if (!_aeroEnabled)
				{
					cp.ClassStyle |= CS_DROPSHADOW;
				}

				return cp;
			}
		}
				
		/// <summary>
		/// Off Windows or before major version 6, dwmapi is not called at all. If the call fails, enabled stays 0
		/// and the result is false.
		/// </summary>
		private bool CheckAeroEnabled()
		{
			// Check if we are running Vista or Higher
			if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
			{
				int enabled = 0;

				DwmIsCompositionEnabled(ref enabled);

				if (enabled != 1)
				{
					return false;
				}

				return true;
			}

			return false;
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_ACTIVATE:
				case WM_ACTIVATEAPP:
				case WM_NCPAINT:

					// With composition on, sets a DWM attribute from a 4-byte int and extends the
					// DWM frame one pixel into each client edge, redone on every activation and
					// non-client paint; the message still reaches base.WndProc afterwards.
					if (_aeroEnabled)
					{
						int val = 2;

						DwmSetWindowAttribute(this.Handle, 2, ref val, 4);

						MARGINS margins = new MARGINS()
						{
							bottomHeight = 1,
							leftWidth = 1,
							rightWidth = 1,
							topHeight = 1
						};

						DwmExtendFrameIntoClientArea(this.Handle, ref margins);
					}

					break;
			}

			base.WndProc(ref m);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// Switching TopMost off and then on re-applies the top-most placement once the form is
			// first shown.
			this.TopMost = false;
			this.TopMost = true;

			// The focus message is posted, not sent, so it is handled after the current show
			// processing finishes. user32 exists on Windows only.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT) PostMessage(this.Handle, WM_SETFOCUS, 0, 0);
		}

		private void userControl_Main1_OnEnrolLeft()
		{
			this.ActivateControl(userControl_LeftSettings1, false);
		}

		private void userControl_Main1_OnEnrolRight()
		{
			this.ActivateControl(userControl_RightSettings1, false);
		}

		private void userControl_Main1_OnCancel()
		{
			// DialogResult is set before Close so the caller of ShowDialog receives it; OnClosing
			// lets the close through while the main page is active.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void userControl_Main1_OnOK()
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void userControl_LeftSettings1_OnBack()
		{
			// Back handlers pass true so the page knows it was reached by going back; forward
			// moves pass false.
			this.ActivateControl(userControl_Main1, true);
		}

		private void userControl_LeftSettings1_OnOK()
		{
			this.ActivateControl(userControl_LeftEnrollment1, false);
		}

		private void userControl_RightSettings1_OnBack()
		{
			this.ActivateControl(userControl_Main1, true);
		}

		private void userControl_RightSettings1_OnOK()
		{
			this.ActivateControl(userControl_RightEnrollment1, false);
		}

		private void userControl_LeftEnrollmentDone1_OnBack()
		{
			this.ActivateControl(userControl_LeftSettings1, true);
		}

		private void userControl_LeftEnrollmentDone1_OnOK()
		{
			this.ActivateControl(userControl_Main1, false);
		}

		private void userControl_RightEnrollmentDone1_OnBack()
		{
			this.ActivateControl(userControl_RightSettings1, true);
		}

		private void userControl_RightEnrollmentDone1_OnOK()
		{
			this.ActivateControl(userControl_Main1, false);
		}

		/// <summary>
		/// Shows the page, raises it above the others and calls its own hook. Earlier pages are not
		/// hidden, so z-order alone decides which one is seen. A null page is skipped but still
		/// recorded as active, and closing is then blocked.
		/// </summary>
		private void ActivateControl(UserControl_Base activeControl, bool bPrevious)
		{
			if (activeControl != null)
			{
				activeControl.Show();
				activeControl.BringToFront();

				activeControl.ActivateControl(bPrevious);
			}

			_activeControl = activeControl;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Any close request is cancelled unless the main page is the active one.
			if (_activeControl != userControl_Main1)
			{
				e.Cancel = true;

				return;
			}

			base.OnClosing(e);
		}

		private void userControl_LeftEnrollment1_OnEnrollmentDone(bool bSuccess)
		{
			// The done page is shown whether bSuccess is true or false.
			this.ActivateControl(userControl_LeftEnrollmentDone1, false);
		}

		private void userControl_RightEnrollment1_OnEnrollmentDone(bool bSuccess)
		{
			this.ActivateControl(userControl_RightEnrollmentDone1, false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// All seven pages dock to fill the same 304x434 area, so they overlap exactly, and each
		/// page's events are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.userControl_LeftEnrollmentDone1 = new UserControl_LeftEnrollmentDone();
			this.userControl_RightEnrollment1 = new UserControl_RightEnrollment();
			this.userControl_LeftEnrollment1 = new UserControl_LeftEnrollment();
			this.userControl_RightSettings1 = new UserControl_RightSettings();
			this.userControl_LeftSettings1 = new UserControl_LeftSettings();
			this.userControl_Main1 = new UserControl_Main();
			this.userControl_RightEnrollmentDone1 = new UserControl_RightEnrollmentDone();
			this.SuspendLayout();

			this.userControl_LeftEnrollmentDone1.BackColor = Color.Transparent;
			this.userControl_LeftEnrollmentDone1.Dock = DockStyle.Fill;
			this.userControl_LeftEnrollmentDone1.Location = new Point(0, 0);
			this.userControl_LeftEnrollmentDone1.Name = "userControl_LeftEnrollmentDone1";
			this.userControl_LeftEnrollmentDone1.Size = new Size(304, 434);
			this.userControl_LeftEnrollmentDone1.TabIndex = 5;
			this.userControl_LeftEnrollmentDone1.OnBack += new UserControl_LeftEnrollmentDone.Back(this.userControl_LeftEnrollmentDone1_OnBack);
			this.userControl_LeftEnrollmentDone1.OnOK += new UserControl_LeftEnrollmentDone.OK(this.userControl_LeftEnrollmentDone1_OnOK);

			this.userControl_RightEnrollment1.BackColor = Color.Transparent;
			this.userControl_RightEnrollment1.Dock = DockStyle.Fill;
			this.userControl_RightEnrollment1.Location = new Point(0, 0);
			this.userControl_RightEnrollment1.Name = "userControl_RightEnrollment1";
			this.userControl_RightEnrollment1.Size = new Size(304, 434);
			this.userControl_RightEnrollment1.TabIndex = 4;
			this.userControl_RightEnrollment1.OnEnrollmentDone += new UserControl_RightEnrollment.EnrollmentDone(this.userControl_RightEnrollment1_OnEnrollmentDone);

			this.userControl_LeftEnrollment1.BackColor = Color.Transparent;
			this.userControl_LeftEnrollment1.Dock = DockStyle.Fill;
			this.userControl_LeftEnrollment1.Location = new Point(0, 0);
			this.userControl_LeftEnrollment1.Name = "userControl_LeftEnrollment1";
			this.userControl_LeftEnrollment1.Size = new Size(304, 434);
			this.userControl_LeftEnrollment1.TabIndex = 3;
			this.userControl_LeftEnrollment1.OnEnrollmentDone += new UserControl_LeftEnrollment.EnrollmentDone(this.userControl_LeftEnrollment1_OnEnrollmentDone);

			this.userControl_RightSettings1.BackColor = Color.Transparent;
			this.userControl_RightSettings1.Dock = DockStyle.Fill;
			this.userControl_RightSettings1.Location = new Point(0, 0);
			this.userControl_RightSettings1.Name = "userControl_RightSettings1";
			this.userControl_RightSettings1.Size = new Size(304, 434);
			this.userControl_RightSettings1.TabIndex = 2;
			this.userControl_RightSettings1.OnBack += new UserControl_RightSettings.Back(this.userControl_RightSettings1_OnBack);
			this.userControl_RightSettings1.OnOK += new UserControl_RightSettings.OK(this.userControl_RightSettings1_OnOK);

			this.userControl_LeftSettings1.BackColor = Color.Transparent;
			this.userControl_LeftSettings1.Dock = DockStyle.Fill;
			this.userControl_LeftSettings1.Location = new Point(0, 0);
			this.userControl_LeftSettings1.Name = "userControl_LeftSettings1";
			this.userControl_LeftSettings1.Size = new Size(304, 434);
			this.userControl_LeftSettings1.TabIndex = 1;
			this.userControl_LeftSettings1.OnBack += new UserControl_LeftSettings.Back(this.userControl_LeftSettings1_OnBack);
			this.userControl_LeftSettings1.OnOK += new UserControl_LeftSettings.OK(this.userControl_LeftSettings1_OnOK);

			this.userControl_Main1.BackColor = Color.Transparent;
			this.userControl_Main1.Dock = DockStyle.Fill;
			this.userControl_Main1.Location = new Point(0, 0);
			this.userControl_Main1.Name = "userControl_Main1";
			this.userControl_Main1.Size = new Size(304, 434);
			this.userControl_Main1.TabIndex = 0;
			this.userControl_Main1.OnEnrolLeft += new UserControl_Main.EnrolLeft(this.userControl_Main1_OnEnrolLeft);
			this.userControl_Main1.OnEnrolRight += new UserControl_Main.EnrolRight(this.userControl_Main1_OnEnrolRight);
			this.userControl_Main1.OnCancel += new UserControl_Main.Cancel(this.userControl_Main1_OnCancel);
			this.userControl_Main1.OnOK += new UserControl_Main.OK(this.userControl_Main1_OnOK);

			this.userControl_RightEnrollmentDone1.BackColor = Color.Transparent;
			this.userControl_RightEnrollmentDone1.Dock = DockStyle.Fill;
			this.userControl_RightEnrollmentDone1.Location = new Point(0, 0);
			this.userControl_RightEnrollmentDone1.Name = "userControl_RightEnrollmentDone1";
			this.userControl_RightEnrollmentDone1.Size = new Size(304, 434);
			this.userControl_RightEnrollmentDone1.TabIndex = 6;
			this.userControl_RightEnrollmentDone1.OnBack += new UserControl_RightEnrollmentDone.Back(this.userControl_RightEnrollmentDone1_OnBack);
			this.userControl_RightEnrollmentDone1.OnOK += new UserControl_RightEnrollmentDone.OK(this.userControl_RightEnrollmentDone1_OnOK);

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.DodgerBlue;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(304, 434);
			this.Controls.Add(this.userControl_RightEnrollmentDone1);
			this.Controls.Add(this.userControl_LeftEnrollmentDone1);
			this.Controls.Add(this.userControl_RightEnrollment1);
			this.Controls.Add(this.userControl_LeftEnrollment1);
			this.Controls.Add(this.userControl_RightSettings1);
			this.Controls.Add(this.userControl_LeftSettings1);
			this.Controls.Add(this.userControl_Main1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "Enrollment";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Enrollment";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
   }
}
