/*
 * Shows the current reader's transaction log in a list view, filtered by action check boxes. The
 * constructor builds a check box for each listed action, named by the filter, and redraws when its
 * tick changes. Refresh fetches the log from the reader's service into _logs. ShowLogs redraws
 * only from that cached list, so ticking boxes needs no new fetch. A reader change clears the
 * cache and the list until Refresh is pressed again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElroVo
{
    /// <summary>
    /// Screen that lists the current reader's transaction log, filtered by action.
    /// </summary>
    public class UserControl_TransactionLog : UserControl_Base
    {
        private ActionFilter _filter = new ActionFilter();
        /// <summary>
        /// Null when nothing is loaded or the fetch failed; ShowLogs then leaves the list empty.
        /// </summary>
        private List<Transaction_log_DB_record> _logs;

        public UserControl_TransactionLog()
        {
            InitializeComponent();

            foreach (Transaction_log_action_code action in new[] { Transaction_log_action_code.Access_granted, Transaction_log_action_code.Add_user,
                Transaction_log_action_code.Biometric_mismatch, Transaction_log_action_code.Delete_user, Transaction_log_action_code.Database_deleted,
                Transaction_log_action_code.Duress_finger_detected, Transaction_log_action_code.Fake_finger_detected, Transaction_log_action_code.User_not_in_DB })
            {
                string name;
                // Only the name is used here, as the check box text; the returned flag is not
                // read.
                _filter.IsActionActiveGetName(action, out name);
                CheckBox checkBox = new CheckBox() { AutoSize = true, Text = name };
                _filter.SetCheckBox(action, checkBox);
                // The filter is updated before ShowLogs, so the redraw uses the new tick state.
                checkBox.CheckedChanged += (sender, e) => { _filter.ActionChanged(checkBox); ShowLogs(); };
                flowLayoutPanelTop.Controls.Add(checkBox);
            }
            // These are added after the loop, so they follow the check boxes in the bar.
            flowLayoutPanelTop.Controls.Add(buttonDefaults);
            flowLayoutPanelTop.Controls.Add(buttonRefresh);
        }

        public override void ReaderActivated()
        {
            ShowResultMessage(string.Empty, Color.Black);
            _logs = null;
            ShowLogs();
        }

        private void buttonDefaults_Click(object sender, EventArgs e)
        {
            _filter.MakeDefaults();
            ShowLogs();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // This clears the message, cache and list first, so a failed fetch leaves an empty
            // list with only the error shown.
            ReaderActivated();
            Global.BiometricReader reader = Global.Global.Readers.CurrentReader;
            if (reader == null)
                return;

            string error;
            // On failure the result is null and the error text is shown in red.
            _logs = reader.Service.Log_Retrieve(new Transaction_log_filter(), out error);
            if (_logs == null)
                ShowResultMessage(error, Color.Red);
            ShowLogs();
        }

        private void ShowLogs()
        {
            listViewLogs.Items.Clear();
            if (_logs == null)
                return;

            foreach (Transaction_log_DB_record log in _logs)
            {
                string name;
                // Only actions the filter marks active get a row. Date fields are zero-padded, the
                // year to four digits and the rest to two, so a time of 9:5:7 shows as 09:05:07.
                if (_filter.IsActionActiveGetName(log.Action, out name))
                    listViewLogs.Items.Add(new ListViewItem(new[] { string.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", log.Date_time.Year, log.Date_time.Month, log.Date_time.Day, log.Date_time.Hour, log.Date_time.Minute, log.Date_time.Second), name, log.Action_status.ToString(), log.Userid_csn, log.First_name, log.Name }));
            }
        }

        #region designer

        private FlowLayoutPanel flowLayoutPanelTop;
        private Button buttonDefaults;
        private Button buttonRefresh;
        private ListView listViewLogs;

        private void InitializeComponent()
        {
            this.flowLayoutPanelTop = new FlowLayoutPanel();
            this.buttonDefaults = new Button();
            this.buttonRefresh = new Button();
            this.listViewLogs = new ListView();
            this.SuspendLayout();
            //
            // flowLayoutPanelTop
            //
            this.flowLayoutPanelTop.AutoSize = true;
            this.flowLayoutPanelTop.Dock = DockStyle.Top;
            this.flowLayoutPanelTop.Name = "flowLayoutPanelTop";
            //
            // buttonDefaults
            //
            this.buttonDefaults.AutoSize = true;
            this.buttonDefaults.Name = "buttonDefaults";
            this.buttonDefaults.Text = "Defaults";
            this.buttonDefaults.Click += new EventHandler(this.buttonDefaults_Click);
            //
            // buttonRefresh
            //
            this.buttonRefresh.AutoSize = true;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            //
            // listViewLogs
            //
            this.listViewLogs.Columns.Add("Date", 130);
            this.listViewLogs.Columns.Add("Action", 130);
            this.listViewLogs.Columns.Add("Status", 80);
            this.listViewLogs.Columns.Add("User ID", 80);
            this.listViewLogs.Columns.Add("First name", 90);
            this.listViewLogs.Columns.Add("Name", 90);
            this.listViewLogs.Dock = DockStyle.Fill;
            this.listViewLogs.FullRowSelect = true;
            this.listViewLogs.Name = "listViewLogs";
            this.listViewLogs.View = View.Details;
            //
            // UserControl_TransactionLog
            //
            this.Controls.Add(this.listViewLogs);
            this.Controls.Add(this.flowLayoutPanelTop);
            this.listViewLogs.BringToFront();
            this.Name = "UserControl_TransactionLog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer
    }
}
