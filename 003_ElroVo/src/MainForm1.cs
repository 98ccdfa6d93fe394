/*
 * Builds the main window: a left reader menu, a top bar with address, port and add-reader
 * controls, and a content panel that shows one screen at a time. The constructor creates three
 * screens, adds a switch button for each, and shows the check-user screen first. When the readers'
 * activate event fires, ReaderAdded enables the user-exists button only if a current reader is
 * set, and passes the change on to the shown screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElroVo
{
    /// <summary>
    /// Main window: the reader list on the left, a bar to add readers and pick a screen, and the
    /// shown screen.
    /// </summary>
    public class MainForm1 : Form
    {
        /// <summary>
        /// The screen now in panelContent, which ReaderAdded forwards to. ShowScreen sets it before
        /// the OnActivate handler is subscribed, so it is set when the event first fires.
        /// </summary>
        private UserControl_Base _screen;

        public MainForm1()
        {
            InitializeComponent();

            UserControl_CheckUser checkUser = new UserControl_CheckUser();
            checkUser.UpdateEnrolmentInfo();
            AddScreen("Check user", checkUser);
            AddScreen("Collate users", new UserControl_UsersCollate());
            AddScreen("Transaction log", new UserControl_TransactionLog());

            ShowScreen(checkUser);

            Global.Global.Readers.OnActivate += ReaderAdded;
        }

        /// <summary>
        /// Called by the left menu after a new reader is connected and activated, and by the
        /// readers when the current one changes.
        /// </summary>
        public void ReaderAdded()
        {
            buttonUserExist.Enabled = Global.Global.Readers.CurrentReader != null;
            _screen.ReaderActivated();
        }

        private void AddScreen(string text, UserControl_Base screen)
        {
            Button button = new Button();
            button.AutoSize = true;
            button.Text = text;
            // The lambda captures this screen instance, so each button always shows the same
            // object and its state survives switching.
            button.Click += (sender, e) => ShowScreen(screen);
            flowLayoutPanelTop.Controls.Add(button);
        }

        private void ShowScreen(UserControl_Base screen)
        {
            // Clear removes the previous screen without disposing it, so that screen can be shown
            // again by its button.
            panelContent.Controls.Clear();
            screen.Dock = DockStyle.Fill;
            panelContent.Controls.Add(screen);
            _screen = screen;
            // Activate runs after the screen is docked, added and stored in _screen.
            screen.Activate();
        }

        private void buttonAddReader_Click(object sender, EventArgs e)
        {
            string error;
            // The port comes from the up-down control, which is limited to 0 to 65535; on failure
            // the error text is shown under the window's title.
            if (!leftMenu.AddReader(textBoxAddress.Text.Trim(), (int)numericUpDownPort.Value, out error))
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonUserExist_Click(object sender, EventArgs e)
        {
            using (UserExist form = new UserExist())
            {
                // CurrentReader is used without a check; the button is enabled only while
                // ReaderAdded found a current reader.
                form.Service = Global.Global.Readers.CurrentReader.Service;
                form.ShowDialog(this);
            }
        }

        #region designer

        private LeftMenu leftMenu;
        private FlowLayoutPanel flowLayoutPanelTop;
        private Label labelAddress;
        private TextBox textBoxAddress;
        private NumericUpDown numericUpDownPort;
        private Button buttonAddReader;
        private Button buttonUserExist;
        private Panel panelContent;

        private void InitializeComponent()
        {
            this.leftMenu = new LeftMenu();
            this.flowLayoutPanelTop = new FlowLayoutPanel();
            this.labelAddress = new Label();
            this.textBoxAddress = new TextBox();
            this.numericUpDownPort = new NumericUpDown();
            this.buttonAddReader = new Button();
            this.buttonUserExist = new Button();
            this.panelContent = new Panel();
            this.SuspendLayout();
            //
            // leftMenu
            //
            this.leftMenu.Dock = DockStyle.Left;
            this.leftMenu.Name = "leftMenu";
            this.leftMenu.Size = new Size(218, 640);
            //
            // flowLayoutPanelTop
            //
            this.flowLayoutPanelTop.AutoSize = true;
            this.flowLayoutPanelTop.Controls.Add(this.labelAddress);
            this.flowLayoutPanelTop.Controls.Add(this.textBoxAddress);
            this.flowLayoutPanelTop.Controls.Add(this.numericUpDownPort);
            this.flowLayoutPanelTop.Controls.Add(this.buttonAddReader);
            this.flowLayoutPanelTop.Controls.Add(this.buttonUserExist);
            this.flowLayoutPanelTop.Dock = DockStyle.Top;
            this.flowLayoutPanelTop.Name = "flowLayoutPanelTop";
            //
            // labelAddress
            //
            this.labelAddress.AutoSize = true;
            this.labelAddress.Margin = new Padding(3, 8, 0, 0);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Text = "Reader:";
            //
            // textBoxAddress
            //
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new Size(110, 20);
            this.textBoxAddress.Text = "127.0.0.1";
            //
            // numericUpDownPort
            //
            this.numericUpDownPort.Maximum = 65535;
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new Size(65, 20);
            this.numericUpDownPort.Value = 11010;
            //
            // buttonAddReader
            //
            this.buttonAddReader.AutoSize = true;
            this.buttonAddReader.Name = "buttonAddReader";
            this.buttonAddReader.Text = "Add reader";
            this.buttonAddReader.Click += new EventHandler(this.buttonAddReader_Click);
            //
            // buttonUserExist
            //
            this.buttonUserExist.AutoSize = true;
            this.buttonUserExist.Enabled = false;
            this.buttonUserExist.Name = "buttonUserExist";
            this.buttonUserExist.Text = "Check if user exists";
            this.buttonUserExist.Click += new EventHandler(this.buttonUserExist_Click);
            //
            // panelContent
            //
            this.panelContent.Dock = DockStyle.Fill;
            this.panelContent.Name = "panelContent";
            //
            // MainForm1
            //
            this.ClientSize = new Size(800, 640);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.flowLayoutPanelTop);
            this.Controls.Add(this.leftMenu);
            this.Name = "MainForm1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ElroVo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer
    }
}
