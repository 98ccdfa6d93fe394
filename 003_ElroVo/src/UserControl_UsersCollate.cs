/*
 * Collates the users of a SQL Server database for the current reader, and compares one user's
 * templates. Collate copies server, user and password into the shared UsersCollate object. A
 * worker then runs the connection test, user ID load, max records, list load and unknown-user
 * check in that order, stopping at the first failure. Rows reach the list through OnInsertItem.
 * Compare loads the selected user's templates from the reader and the database and lists each
 * template's result. StartBackgroundWork disables both buttons while a job runs, so only one job
 * uses _collate at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElroVo
{
    /// <summary>
    /// Screen that lists the site database's users for the current reader with their status, and
    /// compares one user's templates on the reader with those in the database.
    /// </summary>
    public class UserControl_UsersCollate : UserControl_Base
    {
        private UsersCollate _collate = new UsersCollate();

        public UserControl_UsersCollate()
        {
            InitializeComponent();

            // Rows can arrive while the job runs on the worker thread, so BeginInvoke adds them on
            // the UI thread. Tag keeps the item for Compare.
            _collate.OnInsertItem += item => BeginInvoke(new Action(() =>
                listViewUsers.Items.Add(new ListViewItem(new[] { item.Reference.ToString(), item.CardNumber, item.UserID, item.FirstName, item.Surname, item.Status.ToString() }) { Tag = item })));
        }

        public override void ReaderActivated()
        {
            ShowResultMessage(string.Empty, Color.Black);
            listViewUsers.Items.Clear();
            listViewComparison.Items.Clear();
        }

        private void buttonCollate_Click(object sender, EventArgs e)
        {
            // Clears the message and both lists before a new run.
            ReaderActivated();
            _collate.ServerName = textBoxServer.Text.Trim();
            _collate.UserName = textBoxUser.Text.Trim();
            // The password is not trimmed, unlike server and user, so leading or trailing spaces
            // are kept.
            _collate.Password = textBoxPassword.Text;

            StartBackgroundWork(() =>
            {
                string error;
                int unknownUsers;
                _collate.Clear();
                // The && chain short-circuits: if LoadUserIDs fails, the later steps do not run,
                // and its error text is thrown so the completion handler shows it in red.
                if (_collate.TestConnection(out error) && _collate.LoadUserIDs(out error) && _collate.LoadMaxRecords(out error)
                    && _collate.LoadList(out error) && _collate.CheckUnknownUsers(out error, out unknownUsers))
                    return string.Format("Reader users unknown to the site: {0}", unknownUsers);
                throw new Exception(error);
            });
        }

        private void buttonCompare_Click(object sender, EventArgs e)
        {
            // With nothing selected nothing happens; MultiSelect is off, so index 0 is the only
            // selection.
            if (listViewUsers.SelectedItems.Count < 1)
                return;
            UsersCollate_Item item = (UsersCollate_Item)listViewUsers.SelectedItems[0].Tag;
            // Both values are set on the UI thread before the worker starts.
            _collate.CompareUserID = item.UserID;
            _collate.CompareUserRef = item.Reference.ToString();
            listViewComparison.Items.Clear();

            StartBackgroundWork(() =>
            {
                string error;
                if (!_collate.LoadUserTemplatesFromReader(out error) || !_collate.LoadUserTemplatesFromSqlServer(out error))
                    throw new Exception(error);
                bool bMatch = _collate.CompareTemplates(out error);
                // The rows are posted before a mismatch is thrown, so non-matching templates are
                // listed as well as the error.
                BeginInvoke(new Action(() =>
                {
                    foreach (UserTemplateComparison c in _collate.Comparison)
                        listViewComparison.Items.Add(new ListViewItem(new[] { c.TemplateNumber.ToString(), c.InfoReader, c.InfoSqlServer, c.MatchResult ? "Match" : "No match" }));
                }));
                if (!bMatch)
                    throw new Exception(error);
                return string.Format("User ID: {0}, the templates match", item.UserID);
            });
        }

        /// <summary>
        /// Runs the work on a worker thread; its result or exception message is shown when it ends.
        /// </summary>
        private void StartBackgroundWork(Func<string> work)
        {
            ShowResultMessage(string.Empty, Color.Black);
            // Both buttons are enabled again in the completion handler, after success or error.
            buttonCollate.Enabled = buttonCompare.Enabled = false;

            BackgroundWorker worker = new BackgroundWorker();
            // An exception thrown by work is caught by BackgroundWorker and arrives as e.Error;
            // otherwise the string becomes e.Result.
            worker.DoWork += (sender, e) => e.Result = work();
            // Started from the UI thread, this handler runs on the UI thread, so it can update the
            // label and buttons directly.
            worker.RunWorkerCompleted += (sender, e) =>
            {
                if (e.Error != null)
                    ShowResultMessage(e.Error.Message, Color.Red);
                else
                    ShowResultMessage((string)e.Result, Color.DarkGreen);
                buttonCollate.Enabled = buttonCompare.Enabled = true;
            };
            worker.RunWorkerAsync();
        }

        #region designer

        private FlowLayoutPanel flowLayoutPanelTop;
        private TextBox textBoxServer;
        private TextBox textBoxUser;
        private TextBox textBoxPassword;
        private Button buttonCollate;
        private Button buttonCompare;
        private ListView listViewUsers;
        private ListView listViewComparison;

        private void InitializeComponent()
        {
            this.flowLayoutPanelTop = new FlowLayoutPanel();
            this.textBoxServer = new TextBox();
            this.textBoxUser = new TextBox();
            this.textBoxPassword = new TextBox();
            this.buttonCollate = new Button();
            this.buttonCompare = new Button();
            this.listViewUsers = new ListView();
            this.listViewComparison = new ListView();
            this.SuspendLayout();
            //
            // flowLayoutPanelTop
            //
            this.flowLayoutPanelTop.AutoSize = true;
            this.flowLayoutPanelTop.Dock = DockStyle.Top;
            this.flowLayoutPanelTop.Controls.Add(new Label() { AutoSize = true, Margin = new Padding(3, 6, 0, 0), Text = "SQL Server:" });
            this.flowLayoutPanelTop.Controls.Add(this.textBoxServer);
            this.flowLayoutPanelTop.Controls.Add(new Label() { AutoSize = true, Margin = new Padding(3, 6, 0, 0), Text = "User:" });
            this.flowLayoutPanelTop.Controls.Add(this.textBoxUser);
            this.flowLayoutPanelTop.Controls.Add(new Label() { AutoSize = true, Margin = new Padding(3, 6, 0, 0), Text = "Password:" });
            this.flowLayoutPanelTop.Controls.Add(this.textBoxPassword);
            this.flowLayoutPanelTop.Controls.Add(this.buttonCollate);
            this.flowLayoutPanelTop.Controls.Add(this.buttonCompare);
            //
            // textBoxServer, textBoxUser, textBoxPassword
            //
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new Size(110, 20);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new Size(70, 20);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(70, 20);
            this.textBoxPassword.UseSystemPasswordChar = true;
            //
            // buttonCollate
            //
            this.buttonCollate.AutoSize = true;
            this.buttonCollate.Name = "buttonCollate";
            this.buttonCollate.Text = "Collate";
            this.buttonCollate.Click += new EventHandler(this.buttonCollate_Click);
            //
            // buttonCompare
            //
            this.buttonCompare.AutoSize = true;
            this.buttonCompare.Name = "buttonCompare";
            this.buttonCompare.Text = "Compare templates";
            this.buttonCompare.Click += new EventHandler(this.buttonCompare_Click);
            //
            // listViewUsers
            //
            this.listViewUsers.Columns.Add("Reference", 70);
            this.listViewUsers.Columns.Add("Card number", 90);
            this.listViewUsers.Columns.Add("User ID", 80);
            this.listViewUsers.Columns.Add("First name", 90);
            this.listViewUsers.Columns.Add("Surname", 90);
            this.listViewUsers.Columns.Add("Status", 110);
            this.listViewUsers.Dock = DockStyle.Fill;
            this.listViewUsers.FullRowSelect = true;
            this.listViewUsers.HideSelection = false;
            this.listViewUsers.MultiSelect = false;
            this.listViewUsers.Name = "listViewUsers";
            this.listViewUsers.View = View.Details;
            //
            // listViewComparison
            //
            this.listViewComparison.Columns.Add("Template", 70);
            this.listViewComparison.Columns.Add("Reader", 230);
            this.listViewComparison.Columns.Add("Database", 230);
            this.listViewComparison.Columns.Add("Result", 80);
            this.listViewComparison.Dock = DockStyle.Bottom;
            this.listViewComparison.Name = "listViewComparison";
            this.listViewComparison.Size = new Size(100, 120);
            this.listViewComparison.View = View.Details;
            //
            // UserControl_UsersCollate
            //
            this.Controls.Add(this.listViewUsers);
            this.Controls.Add(this.listViewComparison);
            this.Controls.Add(this.flowLayoutPanelTop);
            this.listViewUsers.BringToFront();
            this.Name = "UserControl_UsersCollate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer
    }
}
