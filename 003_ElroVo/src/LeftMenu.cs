/*
 * Keeps a vertical list of reader controls, one per IP address, in step with the shared
 * Global.Global.Readers registry. AddReader either activates an entry that is already shown or
 * registers a new address with the registry. Only when the registry accepts it does InsertReader
 * build the control on the UI thread. Each add or remove re-sorts the addresses as strings and
 * restacks the controls below the divider. It then hands activation to one entry, so the registry
 * and the controls' Activated flags agree.
 */
namespace ElroVo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class LeftMenu : UserControl
	{
		// Members
		int _iControlIndex;

		// Constructors
		public LeftMenu()
		{
			InitializeComponent();

			// Strips any reader controls the designer setup may have added, so the list starts
			// empty; the index advances only when nothing was removed, because RemoveAt shifts the
			// next control into slot i.
			for (int i = 0; i < Controls.Count;)
			{
				if (Controls[i] is UserControl_Reader)
				{
					Controls.RemoveAt(i);
				}
				else
				{
					++i;
				}
			}
		}
		
		// Event Handlers
		private void UserControl_Reader_OnRemove(UserControl_Reader control)
		{
			List<string> addressList = new List<string>();

			// pos ends as the removed control's index in the sorted address list; any control
			// sharing its address and matched before it also counts.
			int pos = -1;

			foreach (Control c in Controls)
			{
				UserControl_Reader reader = c as UserControl_Reader;
				if (reader != null)
				{
					addressList.Add(reader.IP_Address);
				}
			}
			addressList.Sort();

			bool ok = false;
			for (int i = 0; i < addressList.Count; ++i)
			{
				string ip = addressList[i];

				foreach (Control c in Controls)
				{
					UserControl_Reader reader = c as UserControl_Reader;
					if (reader != null)
					{
						if (reader.IP_Address.Equals(ip))
						{
							++pos;
							if (reader == control)
							{
								Global.Global.Readers.RemoveReader(reader.IP_Address);
								addressList.Remove(reader.IP_Address);
								Controls.Remove(reader);
								ok = true;
								break;
							}
						}
					}
				}
				if (ok)
					break;
			}

			// Restacks the rest from the divider's height and activates the control that took the
			// removed one's position, or the new last one if the removed control was last: with A,
			// B, C, removing B gives pos 1 and activates C, removing C gives pos 2 and activates
			// B. An emptied list activates nothing.
			int ypos = labelDevider.Height;

			UserControl_Reader new_control = null;
			for (int i = 0; i < addressList.Count; ++i)
			{
				string ip = addressList[i];

				foreach (Control c in Controls)
				{
					UserControl_Reader reader = c as UserControl_Reader;
					if (reader != null)
					{
						if (reader.IP_Address.Equals(ip))
						{
							if (i == pos || (new_control == null && i == addressList.Count - 1))
							{
								new_control = reader;
							}
							reader.Location = new Point(reader.Location.X, ypos);
							ypos += reader.Height;
						}
					}
				}
			}

			if (new_control != null)
				UserControl_Reader_OnActivate(new_control);
		}
		private void UserControl_Reader_OnActivate(UserControl_Reader control)
		{
			// Re-enters on the UI thread when called from another thread, since the controls are
			// changed below; Invoke waits for that call to finish.
			if (InvokeRequired)
			{
				Invoke(new Action<UserControl_Reader>(UserControl_Reader_OnActivate), control);

				return;
			}

			// A null control still clears every Activated flag below but leaves the registry
			// untouched.
			if (control != null)
				Global.Global.Readers.ActivateReader(control.IP_Address);

			foreach (Control c in Controls)
			{
				UserControl_Reader reader = c as UserControl_Reader;
				if (reader != null)
				{
					reader.Activated = reader == control;
				}
			}
		}

		// Methods
		public bool AddReader(string ipAddress, int ipPort, out string error)
		{
			error = string.Empty;
			List<string> addressList = new List<string>();
			// An address already shown is only activated and returns true without contacting the
			// registry; other addresses are collected for the sorted layout.
			foreach (Control c in Controls)
			{
				UserControl_Reader reader = c as UserControl_Reader;
				if (reader != null)
				{
					if (reader.IP_Address.Equals(ipAddress))
					{
						UserControl_Reader_OnActivate(reader);
						return true;
					}
					else
					{
						addressList.Add(reader.IP_Address);
					}
				}
			}

			// The control is built only after the registry accepts the reader, so a failed
			// connection leaves the list unchanged and is reported through error.
			if (!Global.Global.Readers.AddReader(ipAddress, ipPort))
			{
				error = string.Format("Can't connect to {0}:{1}", ipAddress, ipPort);
				return false;
			}

			// Insert New Reader into the List.
			InsertReader(addressList, ipAddress, ipPort);

			return true;
		}
		private void InsertReader(List<string> list, String ipAddress, int ipPort)
		{
			// Same UI-thread hop as activation; list holds the other shown addresses, and this
			// address is added to it.
			if (InvokeRequired)
			{
				Invoke(new Action<List<string>, String, int>(InsertReader), list, ipAddress, ipPort);

				return;
			}

			// Add new Reader Control.
			UserControl_Reader reader = new UserControl_Reader();
			reader.Activated = false;
			reader.BackColor = System.Drawing.Color.Transparent;
			reader.IP_Address = ipAddress;
			reader.IP_Port = ipPort;
			reader.Location = new System.Drawing.Point(3, 1);
			reader.Name = string.Format("reader{0}", _iControlIndex++);
			reader.Size = new System.Drawing.Size(215, 45);
			reader.TabIndex = 0;

			reader.OnActivate += UserControl_Reader_OnActivate;
			reader.OnRemove += UserControl_Reader_OnRemove;

			Controls.Add(reader);

			list.Add(ipAddress);
			list.Sort();

			int ypos = labelDevider.Height;

			for (int i = 0; i < list.Count; ++i)
			{
				string ip = list[i];
				foreach (Control c in Controls)
				{
					UserControl_Reader r = c as UserControl_Reader;
					if (r != null)
					{
						if (r.IP_Address.Equals(ip))
						{
							r.Location = new Point(r.Location.X, ypos);
							r.TabStop = false;
							r.TabIndex = i;
							ypos += r.Height;
						}
					}
				}
			}

			// The new reader becomes the only active one, then a hosting MainForm1 is told of the
			// addition.
			UserControl_Reader_OnActivate(reader);

			if (ParentForm is MainForm1)
			{
				((MainForm1)(ParentForm)).ReaderAdded();
			}
		}

		// IDisposable
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Docked at the top; its height is where the first reader starts.
		/// </summary>
		private System.Windows.Forms.Label labelDevider;
				   
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeftMenu));
			this.labelDevider = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelDevider
			// 
			this.labelDevider.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelDevider.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDevider.Location = new System.Drawing.Point(0, 0);
			this.labelDevider.Name = "labelDevider";
			this.labelDevider.Size = new System.Drawing.Size(218, 1);
			this.labelDevider.TabIndex = 0;
			this.labelDevider.Text = "label1";
			// 
			// LeftMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(40, 96, 144);
			this.Controls.Add(this.labelDevider);
			this.Name = "LeftMenu";
			this.Size = new System.Drawing.Size(218, 337);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
