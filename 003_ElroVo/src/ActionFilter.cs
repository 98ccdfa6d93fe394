/*
 * Keeps a fixed table of transaction-log action codes, each paired with a display name, a default
 * on/off state and, once bound, a checkbox. SetCheckBox links a box to an entry, and entries with
 * no linked box are skipped by the default check, the any-checked check and the answer of the name
 * lookup. ActionChanged copies a box's state into IsActive, and MakeDefaults pushes the defaults
 * back into both the box and IsActive. IsActionActiveGetName decides whether an action passes the
 * filter by reading its linked box.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElroVo
{
    internal class ActionFilter
    {
        /// <summary>
        /// Keyed by action code, so each code holds at most one item, and Add throws if a code is
        /// added twice.
        /// </summary>
        private Dictionary<Transaction_log_action_code, ActionFilterItem> _dic = new Dictionary<Transaction_log_action_code, ActionFilterItem>();

        public ActionFilter()
        {
            // The first four codes start enabled and the last four start disabled.
            _dic.Add(Transaction_log_action_code.Access_granted, new ActionFilterItem("Access granted", true)); //2
            _dic.Add(Transaction_log_action_code.Add_user, new ActionFilterItem("Add user", true)); //36
            _dic.Add(Transaction_log_action_code.Biometric_mismatch, new ActionFilterItem("Biometric mismatch", true)); //3
            _dic.Add(Transaction_log_action_code.Delete_user, new ActionFilterItem("Delete user", true)); //25

            _dic.Add(Transaction_log_action_code.Database_deleted, new ActionFilterItem("Database deleted", false)); //23
            _dic.Add(Transaction_log_action_code.Duress_finger_detected, new ActionFilterItem("Duress finger detected", false)); //0
            _dic.Add(Transaction_log_action_code.Fake_finger_detected, new ActionFilterItem("Fake finger detected", false)); //1
            _dic.Add(Transaction_log_action_code.User_not_in_DB, new ActionFilterItem("User not in DB", false)); // 5
        }

        /// <summary>
        /// Unknown codes are ignored, and a known code's box is set from IsActive, so a re-bound
        /// box shows the last chosen state rather than the default.
        /// </summary>
        public void SetCheckBox(Transaction_log_action_code action, CheckBox checkBox)
        {
            if (_dic.ContainsKey(action))
            {
                _dic[action].CheckBox = checkBox;
                checkBox.Checked = _dic[action].IsActive;
            }
        }

        public void MakeDefaults()
        {
            foreach (Transaction_log_action_code actionKey in _dic.Keys)
            {
                ActionFilterItem item = _dic[actionKey];
                if (item != null && item.CheckBox != null)
                {
                    item.CheckBox.Checked = item.IsDefault;
                    item.IsActive = item.IsDefault;
                }
            }
        }

        /// <summary>
        /// True when every linked box matches its default; for example, checking "Database
        /// deleted", whose default is false, makes this false.
        /// </summary>
        public bool IsDefaultSet
        {
            get
            {
                foreach (Transaction_log_action_code actionKey in _dic.Keys)
                {
                    ActionFilterItem item = _dic[actionKey];
                    if (item != null && item.CheckBox != null)
                    {
                        if (item.IsDefault && !item.CheckBox.Checked || !item.IsDefault && item.CheckBox.Checked)
                        {
                            // not default is set
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// False when no box is linked or when none of the linked boxes is checked.
        /// </summary>
        public bool IsAnyAction
        {
            get
            {
                foreach (Transaction_log_action_code actionKey in _dic.Keys)
                {
                    ActionFilterItem item = _dic[actionKey];
                    if (item != null && item.CheckBox != null)
                    {
                        if (item.CheckBox.Checked)
                        {
                            // at least one filter is selected 
                            return true;
                        }
                    }
                }
                return false;
            }

        }

        /// <summary>
        /// For a code not in the table the name stays empty and the result is false; for a known
        /// code with no linked box the name is filled in but the result is false.
        /// </summary>
        public bool IsActionActiveGetName(Transaction_log_action_code action, out string actionName)
        {
            actionName = string.Empty;
            if (!_dic.ContainsKey(action))
            {
                return false;
            }
            ActionFilterItem item = _dic[action];
            actionName = item.ActionName;
            return item != null && item.CheckBox != null && item.CheckBox.Checked;
        }

        /// <summary>
        /// Matches by reference, so only the item bound to this exact box is updated.
        /// </summary>
        public void ActionChanged(CheckBox checkBox)
        {
            foreach (Transaction_log_action_code actionKey in _dic.Keys)
            {
                ActionFilterItem item = _dic[actionKey];
                if (item != null && item.CheckBox != null && item.CheckBox == checkBox)
                {
                    item.IsActive = checkBox.Checked;
                }
            }
        }
    }

    internal class ActionFilterItem
    {
        public CheckBox CheckBox { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }
        public string ActionName { get; set; }

        /// <summary>
        /// IsActive starts equal to the default, so a newly bound box shows the default state.
        /// </summary>
        public ActionFilterItem(string actionName, bool isDefault)
        {
            ActionName = actionName;
            IsDefault = isDefault;
            IsActive = isDefault;
        }
    }
}
