/*
 * One entry of the reader list: a label showing "address:port" that raises OnActivate when
 * clicked, and an X button that raises OnRemove, each passing this control. Activated only changes
 * the label's highlight, so the owner keeps track of which entry is active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElroVo
{
    /// <summary>
    /// One reader of the left menu: shows its address, a click activates it, the X button removes it.
    /// </summary>
    public class UserControl_Reader : UserControl
    {
        private Label labelAddress;
        private Button buttonRemove;
        private string _ipAddress;
        private int _ipPort;
        private bool _bActivated;

        public event Action<UserControl_Reader> OnActivate;
        public event Action<UserControl_Reader> OnRemove;

        public UserControl_Reader()
        {
            InitializeComponent();
        }

        public string IP_Address
        {
            get { return _ipAddress; }
            set { _ipAddress = value; labelAddress.Text = string.Format("{0}:{1}", _ipAddress, _ipPort); }
        }

        public int IP_Port
        {
            get { return _ipPort; }
            set { _ipPort = value; labelAddress.Text = string.Format("{0}:{1}", _ipAddress, _ipPort); }
        }

        public bool Activated
        {
            get { return _bActivated; }
            set
            {
                _bActivated = value;
                labelAddress.BackColor = value ? Color.FromArgb(90, 150, 200) : Color.Transparent;
            }
        }

        private void labelAddress_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            OnActivate?.Invoke(this);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            OnRemove?.Invoke(this);
        }

        private void InitializeComponent()
        {
            this.labelAddress = new Label();
            this.buttonRemove = new Button();
            this.SuspendLayout();
            //
            // buttonRemove
            //
            this.buttonRemove.Dock = DockStyle.Right;
            this.buttonRemove.FlatStyle = FlatStyle.Flat;
            this.buttonRemove.ForeColor = Color.White;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(30, 45);
            this.buttonRemove.TabStop = false;
            this.buttonRemove.Text = "X";
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            //
            // labelAddress
            //
            this.labelAddress.Dock = DockStyle.Fill;
            this.labelAddress.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.labelAddress.ForeColor = Color.White;
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.TextAlign = ContentAlignment.MiddleLeft;
            this.labelAddress.Click += new EventHandler(this.labelAddress_Click);
            //
            // UserControl_Reader
            //
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.buttonRemove);
            this.Name = "UserControl_Reader";
            this.Size = new Size(215, 45);
            this.ResumeLayout(false);
        }
    }
}
