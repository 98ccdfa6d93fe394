/*
 * Looks up one user ID on the current biometric reader, shows that user's stored record and
 * templates, and can enrol fresh fingers on the enrolment reader to score them against the stored
 * ones. Both the lookup and the enrolment run on backgroundWorker1. StartBackgroundWork puts the
 * ID and the work type in fields, DoWork dispatches on that type, and results from the worker
 * thread reach the controls through Invoke in ShowUserData, ShowEnrolAndCompare and
 * ShowEnrolment_Smart. Two lists hold the stored templates picked for comparison and the freshly
 * enrolled ones, and ShowEnrolAndCompare pairs them by template number or by position. A
 * successful lookup must come first, because the compare button only appears once stored templates
 * have been collected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuataNor.Galvenix.Wave;
using QuataNor.Services;
using ElroVo.Global;

namespace ElroVo
{
    /// <summary>
    /// Screen with two stages: a user lookup that fills up to eight template rows, then an
    /// enrol-and-compare step that fills four score rows. Its state lives in the fields below and
    /// is shared between the UI thread and the worker thread.
    /// </summary>
    public class UserControl_CheckUser : UserControl_Base
    {
        #region enum

        /// <summary>
        /// Selects what backgroundWorker1_DoWork runs; None, the field's default, makes DoWork do
        /// nothing.
        /// </summary>
        private enum WorkType
        {
            None,
            Check,
            Enrol,
        }

        #endregion enum

        /// <summary>
        /// Paired by index with _listTextBoxes: ShowUserData fills row n of both lists, so the two
        /// must keep the same length and order.
        /// </summary>
        private List<Label> _listLabels = new List<Label>();
        private List<TextBox> _listTextBoxes = new List<TextBox>();
        /// <summary>
        /// Stored templates from the lookup that are eligible for comparison; CompareFinger
        /// searches it by Template_number. ShowUserData appends to it, so it relies on
        /// ShowEnrolAndCompare(false) having cleared it before each lookup.
        /// </summary>
        private List<User_templates> _rightHandTemplatesReader = new List<User_templates>();
        /// <summary>
        /// Freshly enrolled templates, filled on the worker thread by EnrolSmart or EnrolWave and
        /// cleared before each enrolment by buttonCompareRightHand_Click.
        /// </summary>
        private List<User_templates> _rightHandTemplatesEnrol = new List<User_templates>();
        /// <summary>
        /// Set by StartBackgroundWork before the worker starts, and read again at completion to
        /// decide whether an error also hides the record.
        /// </summary>
        private WorkType _workType;
        /// <summary>
        /// Reset to true at each start, so a worker step that returns early without setting it
        /// counts as success and shows no error.
        /// </summary>
        private bool _bBackgroundResult;
        /// <summary>
        /// Shown at completion only when _bBackgroundResult is false and this text is not blank.
        /// </summary>
        private string _backgroundMessage = string.Empty;
        /// <summary>
        /// Snapshot of the ID box taken on the UI thread, so the worker never reads the control.
        /// </summary>
        private string _userID = string.Empty;

        //-------------------------------------------------

        public UserControl_CheckUser()
        {
            InitializeComponent();

            _listLabels.Add(labelTemplate1);
            _listLabels.Add(labelTemplate2);
            _listLabels.Add(labelTemplate3);
            _listLabels.Add(labelTemplate4);
            _listLabels.Add(labelTemplate5);
            _listLabels.Add(labelTemplate6);
            _listLabels.Add(labelTemplate7);
            _listLabels.Add(labelTemplate8);

            _listTextBoxes.Add(textBoxTemplate1);
            _listTextBoxes.Add(textBoxTemplate2);
            _listTextBoxes.Add(textBoxTemplate3);
            _listTextBoxes.Add(textBoxTemplate4);
            _listTextBoxes.Add(textBoxTemplate5);
            _listTextBoxes.Add(textBoxTemplate6);
            _listTextBoxes.Add(textBoxTemplate7);
            _listTextBoxes.Add(textBoxTemplate8);

            // Starts with the record, template rows and compare section hidden; this also empties
            // both template lists.
            ShowDbRecord(false);

            // A blank or whitespace-only ID leaves Check disabled; ReaderActivated reapplies the
            // same rule on every edit.
            buttonCheck.Enabled = !string.IsNullOrWhiteSpace(textBoxUserID.Text);
        }

        //-------------------------------------------------

        public override void Activate()
        {
            // Clears any earlier result text each time the screen is activated.
            ShowResultMessage(string.Empty, Color.Black);

            // Focuses the control itself first and then the ID box, with its text selected, so
            // typing replaces the previous ID.
            Focus();
            textBoxUserID.Focus();
            textBoxUserID.SelectAll();
        }

        //-------------------------------------------------

        public override void ReaderActivated()
        {
            // Any change of reader or of the ID invalidates what is shown, so the record is hidden
            // and both template lists are emptied.
            ShowResultMessage(string.Empty, Color.Black);
            ShowDbRecord(false);

            buttonCheck.Enabled = !string.IsNullOrWhiteSpace(textBoxUserID.Text);
        }

        //-------------------------------------------------

        private void textBoxUserID_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke resets the display through ReaderActivated; the ID box is made
            // read-only during work so this cannot fire mid-run.
            ReaderActivated();
        }

        //-------------------------------------------------

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // Hiding the record here clears _rightHandTemplatesReader before the worker appends to
            // it again.
            ShowResultMessage(string.Empty, Color.Black);
            ShowDbRecord(false);

            StartBackgroundWork(WorkType.Check);
        }

        //-------------------------------------------------

        private void StartBackgroundWork(WorkType type)
        {
            // Assumes success with no message; the worker steps overwrite these only when
            // something fails.
            _bBackgroundResult = true;
            _backgroundMessage = string.Empty;

            _workType = type;
            _userID = textBoxUserID.Text;

            // The ID box is locked during the work so that TextChanged cannot clear the display
            // mid-run. The Check and compare buttons are disabled so the busy worker is not
            // started twice.
            textBoxUserID.ReadOnly = true;
            buttonCheck.Enabled = false;
            buttonCompareRightHand.Enabled = false;

            // DoWork runs on a pool thread, and RunWorkerCompleted later restores the controls
            // locked above.
            backgroundWorker1.RunWorkerAsync();

            return;
        }

        #region check

        //-------------------------------------------------

        private void background_CheckUser()
        {
            // With no current reader the lookup ends quietly: the result stays true and no message
            // is set, so nothing is shown.
            BiometricReader reader = Global.Global.Readers.CurrentReader;
            if (reader == null)
            {
                return;
            }

            // GetUsers takes a list of IDs; here it always holds exactly the one typed ID.
            List<string> ids = new List<string>();
            ids.Add(_userID);

            Dictionary<string, User_DB_record> records = null;
            // A false result keeps whatever message GetUsers wrote out, and completion shows it.
            _bBackgroundResult = Global.Global.Readers.GetUsers(out records, out _backgroundMessage, reader, ids);
            if (!_bBackgroundResult)
            {
                return;
            }

            // A successful call that returns no records is turned into a failure with its own
            // message.
            if (records == null || records.Count < 1)
            {
                _bBackgroundResult = false;
                _backgroundMessage = "User not found !";
                return;
            }

            // Runs from the worker thread; ShowUserData re-enters itself on the UI thread through
            // Invoke.
            ShowUserData(reader, records);

            return;
        }

        //-------------------------------------------------

        private void ShowUserData(BiometricReader reader, Dictionary<string, User_DB_record> records)
        {
            // Invoke blocks the worker until the UI update finishes, so the template list is
            // complete before DoWork returns.
            if (InvokeRequired == true)
            {
                Invoke(new Action<BiometricReader, Dictionary<string, User_DB_record>>(ShowUserData), reader, records);
                return;
            }

            // Takes the first key from the dictionary; with one requested ID this is normally the
            // only entry.
            string id = string.Empty;
            foreach (string key in records.Keys)
            {
                id = key;
                break;
            }

            User_DB_record record = records[id];

            textBoxDbUserID.Text = id;
            // A null template list shows a count of 0 rather than failing.
            textBoxDbUserTemplateCount.Text = record.Templates == null ? "0" : record.Templates.Count.ToString();

            // Joins the two name fields with one space, and only when both are present; for
            // example "Smith" and "Anna" give "Smith Anna", and only "Anna" gives "Anna".
            string userName = string.IsNullOrWhiteSpace(record.Name_UTF8) ? string.Empty : record.Name_UTF8;
            if (string.IsNullOrWhiteSpace(record.First_name_UTF8) == false)
            {
                if (string.IsNullOrWhiteSpace(userName) == false)
                {
                    userName += " ";
                }
                userName += record.First_name_UTF8;
            }

            textBoxDbUserName.Text = userName;

            ShowDbRecord(true);

            // Writes the reader's templates for this ID to a trace file named after it, e.g.
            // FromReader_42.txt for ID 42.
            Service.TraceTemplates(string.Format("FromReader_{0}.txt", id), null, record.Templates, true);

            if (record.Templates != null && record.Templates.Count > 0)
            {
                int n = 0;
                // Walks template numbers 0 to 10 in order, so rows appear sorted by number;
                // templates numbered outside that range are never shown, and for a duplicated
                // number only the first match is used.
                for (int i = 0; i <= 10; i++)
                {
                    User_templates template = null;
                    foreach (User_templates tmp in record.Templates)
                    {
                        if (tmp.Template_number == i)
                        {
                            template = tmp;
                            break;
                        }
                    }

                    // Once all eight rows are used, further templates are skipped, so at most
                    // eight are listed and considered for comparison.
                    if (template == null || n > _listLabels.Count - 1)
                    {
                        continue;
                    }

                    Label label = _listLabels[n];
                    TextBox textBox = _listTextBoxes[n];
                    // n advances only for templates that were found, so rows fill without gaps;
                    // for example, templates 1, 7 and 9 land in rows 0, 1 and 2.
                    n++;

                    if (label == null || textBox == null)
                    {
                        continue;
                    }

                    // Example row text: "Number: 7, type: ..., size: 512", with size 0 when the
                    // template has no data.
                    textBox.Text = string.Format("Number: {0}, type: {1}, size: {2}", template.Template_number, template.Template_type, template.Template_data == null ? 0 : template.Template_data.Length);

                    // Only numbers 7 to 10 become comparison candidates, unless the reader reports
                    // IsSIGMA, in which case every listed template does.
                    if ((template.Template_number > 6 && template.Template_number < 11) || reader.IsSIGMA == true)
                    {
                        _rightHandTemplatesReader.Add(template);
                    }

                    label.Visible = true;
                    textBox.Visible = true;
                }
            }

            // Shows the compare button and note only if at least one candidate was collected
            // above.
            ShowEnrolAndCompare(true);

            return;
        }

        #endregion check

        //-------------------------------------------------

        private void ShowError(string error, bool bHideData)
        {
            // Failed lookups hide the whole record; failed enrolments keep it and rebuild the
            // compare rows from whatever was enrolled.
            if (bHideData == true)
            {
                ShowDbRecord(false);
            }
            else
            {
                ShowEnrolAndCompare(true);
            }

            // Falls back to a generic text for a blank message; the completion handler only calls
            // this with a non-blank one.
            if (string.IsNullOrWhiteSpace(error) == true)
            {
                error = "Unknown error !";
            }

            ShowResultMessage(error, Color.Black);

            return;
        }

        //-------------------------------------------------

        private void ShowDbRecord(bool bVisible)
        {
            // Called first so that hiding the record also empties both template lists and the four
            // score rows.
            ShowEnrolAndCompare(bVisible);

            labelDbUserID.Visible = bVisible;
            labelDbUserName.Visible = bVisible;
            labelDbUserTemplateCount.Visible = bVisible;
            textBoxDbUserID.Visible = bVisible;
            textBoxDbUserName.Visible = bVisible;
            textBoxDbUserTemplateCount.Visible = bVisible;

            // Template rows are only hidden here; showing them is left to ShowUserData, which
            // reveals just the rows it fills.
            if (bVisible == false)
            {
                foreach (Label label in _listLabels)
                {
                    label.Visible = false;
                }

                foreach (TextBox textBox in _listTextBoxes)
                {
                    textBox.Visible = false;
                }
            }

            return;
        }

        //-------------------------------------------------

        private void ShowEnrolAndCompare(bool bVisible)
        {
            // Also called from the worker thread by ShowEnrolment_Smart and EnrolWave, so it
            // marshals itself onto the UI thread.
            if (InvokeRequired == true)
            {
                Invoke(new Action<bool>(ShowEnrolAndCompare), bVisible);
                return;
            }

            // Hiding discards both template lists, so a later show starts from an empty
            // comparison.
            if (bVisible == false)
            {
                _rightHandTemplatesReader.Clear();
                _rightHandTemplatesEnrol.Clear();
            }

            // The compare section only shows when stored candidates exist, whatever the caller
            // asked for.
            bVisible = bVisible && _rightHandTemplatesReader.Count > 0;

            buttonCompareRightHand.Visible = bVisible;
            labelVerif.Visible = bVisible;

            // Without enrolled templates the four score rows are hidden and blanked, and nothing
            // is compared.
            if (bVisible == false || _rightHandTemplatesEnrol.Count < 1)
            {
                labelRightIndex.Visible = false;
                textBoxRightIndex.Visible = false;
                textBoxRightIndex.Text = string.Empty;

                labelRightMiddle.Visible = false;
                textBoxRightMiddle.Visible = false;
                textBoxRightMiddle.Text = string.Empty;

                labelRightRing.Visible = false;
                textBoxRightRing.Visible = false;
                textBoxRightRing.Text = string.Empty;

                labelRightLittle.Visible = false;
                textBoxRightLittle.Visible = false;
                textBoxRightLittle.Text = string.Empty;

                return;
            }

            // Morpho enrolment pairs by position: the first enrolled template goes to the index
            // row and the second to the middle row, and later ones are ignored.
            if (Global.Global.EnrolmentReader.Type == EnrolmentReaderType.Morpho)
            {
                for (int i = 0; i < _rightHandTemplatesEnrol.Count; i++)
                {
                    User_templates template = _rightHandTemplatesEnrol[i];
                    Label label = null;
                    TextBox textBox = null;
                    switch (i)
                    {
                        case 0:
                            label = labelRightIndex;
                            textBox = textBoxRightIndex;
                            break;
                        case 1:
                            label = labelRightMiddle;
                            textBox = textBoxRightMiddle;
                            break;

                        default:
                            break;
                    }

                    if (label == null || textBox == null)
                    {
                        continue;
                    }

                    CompareFinger(template, label, textBox);
                }
            }
            else
            {
                // Other enrolment readers pair by template number: 7 goes to index, 8 to middle, 9
                // to ring and 10 to little, and any other number is ignored.
                foreach (User_templates template in _rightHandTemplatesEnrol)
                {
                    Label label = null;
                    TextBox textBox = null;
                    switch (template.Template_number)
                    {
                        case 7:
                            label = labelRightIndex;
                            textBox = textBoxRightIndex;
                            break;
                        case 8:
                            label = labelRightMiddle;
                            textBox = textBoxRightMiddle;
                            break;
                        case 9:
                            label = labelRightRing;
                            textBox = textBoxRightRing;
                            break;
                        case 10:
                            label = labelRightLittle;
                            textBox = textBoxRightLittle;
                            break;

                        default:
                            break;
                    }

                    if (label == null || textBox == null)
                    {
                        continue;
                    }

                    CompareFinger(template, label, textBox);
                }
            }

            // After pairing, all four rows are shown; any row that got no comparison reads N/A.
            CheckComparerInfo(labelRightIndex, textBoxRightIndex);
            CheckComparerInfo(labelRightMiddle, textBoxRightMiddle);
            CheckComparerInfo(labelRightRing, textBoxRightRing);
            CheckComparerInfo(labelRightLittle, textBoxRightLittle);

            return;
        }

        /// <summary>
        /// Gives an empty score box the neutral N/A look and shows its row, while leaving boxes
        /// that already hold a result untouched.
        /// </summary>
        private void CheckComparerInfo(Label label, TextBox textBox)
        {
            if (string.IsNullOrWhiteSpace(textBox.Text) == true)
            {
                textBox.Text = "N/A";
                textBox.ForeColor = Color.Black;
                textBox.BackColor = Color.WhiteSmoke;
            }

            label.Visible = true;
            textBox.Visible = true;
        }

        //-------------------------------------------------

        private void buttonCompareRightHand_Click(object sender, EventArgs e)
        {
            ShowResultMessage(string.Empty, Color.Black);

            // Drops results from a previous enrolment and redraws the rows as hidden before the
            // new enrolment starts.
            _rightHandTemplatesEnrol.Clear();
            ShowEnrolAndCompare(true);

            StartBackgroundWork(WorkType.Enrol);

            return;
        }

        //-------------------------------------------------

        private void background_Enrol()
        {
            // Morpho readers enrol the fingers named by the stored templates; any other type goes
            // through EnrolWave.
            if (Global.Global.EnrolmentReader.Type == EnrolmentReaderType.Morpho)
            {
                EnrolSmart();
                return;
            }

            EnrolWave();
            return;
        }

        //-------------------------------------------------

        public void UpdateEnrolmentInfo()
        {
            // Renames the first two score rows to match how ShowEnrolAndCompare pairs templates:
            // positional labels for non-Wave readers, finger names for Wave. Ring and little rows
            // start hidden in both cases, and all four boxes are blanked.
            if (Global.Global.EnrolmentReader.Type != EnrolmentReaderType.Wave)
            {
                labelRightIndex.Text = "First finger";
                labelRightMiddle.Text = "Second finger";
                labelRightRing.Visible = false;
                textBoxRightRing.Visible = false;
                labelRightLittle.Visible = false;
                textBoxRightLittle.Visible = false;
                buttonCompareRightHand.Text = "Enrol && compare";
            }
            else
            {
                labelRightIndex.Text = "Index";
                labelRightMiddle.Text = "Middle";
                labelRightRing.Visible = false;
                textBoxRightRing.Visible = false;
                labelRightLittle.Visible = false;
                textBoxRightLittle.Visible = false;
                buttonCompareRightHand.Text = "Enrol && compare right hand";
            }

            textBoxRightIndex.Text = string.Empty;
            textBoxRightMiddle.Text = string.Empty;
            textBoxRightRing.Text = string.Empty;
            textBoxRightLittle.Text = string.Empty;

            return;
        }

        //-------------------------------------------------

        private void EnrolSmart()
        {
            // Without stored candidates there is nothing to enrol against; this returns with the
            // result still true, so no error is shown.
            if (_rightHandTemplatesReader.Count < 1)
            {
                return;
            }

            // Asks the reader to enrol the same finger numbers as the first two stored candidates;
            // with only one candidate the second number is -1.
            int numberFinger1 = _rightHandTemplatesReader[0].Template_number;
            int numberFinger2 = _rightHandTemplatesReader.Count > 1 ? _rightHandTemplatesReader[1].Template_number : -1;

            List<User_templates> templates = null;
            // A failure replaces any message with a fixed retry text.
            _bBackgroundResult = Global.Global.EnrolmentReader.EnrolSmart(out templates, numberFinger1, numberFinger2);
            if (_bBackgroundResult == false)
            {
                _backgroundMessage = "An error occurred, please try again";
                return;
            }

            ShowEnrolment_Smart(templates);

            return;
        }

        //-------------------------------------------------

        private void ShowEnrolment_Smart(List<User_templates> templates)
        {
            // Templates come from the worker thread; Invoke runs the copy and redraw on the UI
            // thread.
            if (InvokeRequired == true)
            {
                Invoke(new Action<List<User_templates>>(ShowEnrolment_Smart), templates);
                return;
            }

            for (int i = 0; i < templates.Count; i++)
            {
                User_templates template = templates[i];
                // Entries without data are skipped, so fewer templates than were returned may be
                // compared.
                if (template.Template_data == null)
                {
                    continue;
                }

                // Each entry is copied into a new object with its own byte array before it is
                // stored in _rightHandTemplatesEnrol.
                User_templates templateEnrol = new User_templates();
                templateEnrol.Template_number = template.Template_number;
                templateEnrol.Template_type = template.Template_type;
                templateEnrol.Template_data = new byte[template.Template_data.Length];
                Buffer.BlockCopy(template.Template_data, 0, templateEnrol.Template_data, 0, template.Template_data.Length);

                _rightHandTemplatesEnrol.Add(templateEnrol);
            }
            templates = null;

            // Redraws the score rows, which runs the comparisons for the new templates.
            ShowEnrolAndCompare(true);

            return;
        }

        //-------------------------------------------------

        private void EnrolWave()
        {
            WaveTemplates waveTemplates = null;
            // The reader's own message is kept if it is not blank; otherwise a fixed retry text is
            // used.
            _bBackgroundResult = Global.Global.EnrolmentReader.EnrolWave(out waveTemplates, out _backgroundMessage);
            if (_bBackgroundResult == false)
            {
                if (string.IsNullOrWhiteSpace(_backgroundMessage) == true)
                {
                    _backgroundMessage = "An error occurred, please try again";
                }
                return;
            }

            foreach (WaveTemplate waveTemplate in waveTemplates.Templates)
            {
                // The low three bits of Info must be zero, and bits 4 to 7 give a number; for
                // example Info 112 gives good and number 7, while Info 113 is not good and is
                // skipped.
                bool isGood = (waveTemplate.Info & 7) == 0;
                bool isPkLite = Service._bWaveEnrolmentPkLite;
                int number = ((waveTemplate.Info) >> 4) & 15;

                // Keeps only good templates with data whose number is 7 to 10.
                if (isGood == false || number < 7 || number > 10 || waveTemplate.Template == null)
                {
                    continue;
                }

                User_templates template = new User_templates();
                // Reverses the number range: 7 becomes 10, 8 becomes 9, 9 becomes 8 and 10 becomes
                // 7, so a template is compared with the stored one of the resulting number.
                template.Template_number = (sbyte)(17 - number);
                // The flag on Service decides whether the data is labelled PK lite or PK comp,
                // which later selects the source format in ConvertTemplateTo_Morpho_CFV.
                template.Template_type = isPkLite == true ? Biofinger_template_type.template_morpho_PK_lite : Biofinger_template_type.template_morpho_PK_comp;
                template.Template_data = new byte[waveTemplate.Template.Length];
                Buffer.BlockCopy(waveTemplate.Template, 0, template.Template_data, 0, waveTemplate.Template.Length);

                _rightHandTemplatesEnrol.Add(template);
            }

            // Called on the worker thread; ShowEnrolAndCompare marshals itself, then pairs and
            // scores the new templates.
            ShowEnrolAndCompare(true);

            return;
        }

        //-------------------------------------------------

        private void CompareFinger(User_templates templateEnrol, Label label, TextBox textBox)
        {
            // Finds the stored candidate with the same template number; the first match wins.
            User_templates templateReader = null;
            foreach (User_templates template in _rightHandTemplatesReader)
            {
                if (template.Template_number == templateEnrol.Template_number)
                {
                    templateReader = template;
                    break;
                }
            }

            // Without a stored counterpart the row shows N/A instead of a score.
            if (templateReader == null)
            {
                textBox.Text = "N/A";
                textBox.ForeColor = Color.Black;
                textBox.BackColor = Color.WhiteSmoke;
            }
            else
            {
                CompareFinger(templateReader, templateEnrol, textBox);
            }

            label.Visible = true;
            textBox.Visible = true;

            return;
        }

        //-------------------------------------------------

        private void ConvertTemplateFrom_Morpho_Comp2_To_Morpho_PkLite(ref User_templates template)
        {
            // Acts only on PK comp templates with data; anything else is left as it is.
            if (template == null || template.Template_data == null || template.Template_type != Biofinger_template_type.template_morpho_PK_comp)
            {
                return;
            }

            byte[] bytesData = null;
            try
            {
                // Computes the number passed to the converter: above 7 it drops by 6 (8 to 2, 10
                // to 4), below 1 it becomes 1, and 1 to 7 pass unchanged.
                int number = template.Template_number;
                if (number > 7)
                {
                    number -= 6;
                }
                else if (number < 1)
                {
                    number = 1;
                }

                // Data and type are replaced only after Convert returns, so a conversion that
                // throws leaves the template unchanged.
                Sagem.MorphoKit.Converter converter = new Sagem.MorphoKit.Converter();
                bytesData = converter.Convert(template.Template_data, Sagem.MorphoKit.TemplateFormat.TF_ISO_19794_2_2005_MORPHOKIT_COMPACT2,
                                              (byte)number, Sagem.MorphoKit.TemplateFormat.TF_ISO_19794_2_2005_MORPHOKIT);

                template.Template_data = bytesData;
                template.Template_type = Biofinger_template_type.template_morpho_PK_lite;
            }
            catch (Exception)
            {
                bytesData = null;
            }

            return;
        }

        //-------------------------------------------------

        private byte[] ConvertTemplateTo_Morpho_CFV(User_templates template)
        {
            // Accepts PK lite, PK comp and no-info templates with data; any other type or missing
            // data returns null.
            if (template == null || template.Template_data == null ||
                (template.Template_type != Biofinger_template_type.template_morpho_PK_lite && template.Template_type != Biofinger_template_type.template_morpho_PK_comp &&
                 template.Template_type != Biofinger_template_type.template_no_info))
            {
                return null;
            }

            byte[] bytesData = null;
            try
            {
                // Picks the converter's source format from the template type; no-info data is read
                // as already valid CFV.
                Sagem.MorphoKit.TemplateFormat beginFormat = Sagem.MorphoKit.TemplateFormat.TF_MORPHO_CFV_VALID;
                if (template.Template_type == Biofinger_template_type.template_morpho_PK_lite)
                {
                    beginFormat = Sagem.MorphoKit.TemplateFormat.TF_ISO_19794_2_2005_MORPHOKIT;
                }
                else if (template.Template_type == Biofinger_template_type.template_morpho_PK_comp)
                {
                    beginFormat = Sagem.MorphoKit.TemplateFormat.TF_ISO_19794_2_2005_MORPHOKIT_COMPACT2;
                }
                else if (template.Template_type == Biofinger_template_type.template_no_info)
                {
                    beginFormat = Sagem.MorphoKit.TemplateFormat.TF_MORPHO_CFV_VALID;
                }

                // The number passed to the converter is the template number minus 6, e.g. 7 gives
                // 1 and 10 gives 4.
                int number = template.Template_number;
                number -= 6;

                Sagem.MorphoKit.Converter converter = new Sagem.MorphoKit.Converter();
                // Any converter exception turns into a null result, which the caller reports as a
                // conversion error.
                bytesData = converter.Convert(template.Template_data, beginFormat, (byte)number, Sagem.MorphoKit.TemplateFormat.TF_MORPHO_CFV_PURE);
            }
            catch (Exception)
            {
                bytesData = null;
            }

            return bytesData;
        }

        //-------------------------------------------------

        private void CompareFinger(User_templates templateOriginal, User_templates templateEnrol, TextBox textBox)
        {
            // Both sides are converted to one common format before scoring; "(1)" in the error
            // text marks a failure on the stored side and "(2)" on the enrolled side.
            byte[] original = ConvertTemplateTo_Morpho_CFV(templateOriginal);
            byte[] template = ConvertTemplateTo_Morpho_CFV(templateEnrol);
            if (original == null)
            {
                textBox.Text = string.Format("Type: {0}, size: {1}, convert error (1)",
                    templateEnrol.Template_type,
                    templateEnrol.Template_data == null ? 0 : templateEnrol.Template_data.Length);
                textBox.ForeColor = Color.Black;
                textBox.BackColor = Color.WhiteSmoke;
                return;
            }
            if (template == null)
            {
                textBox.Text = string.Format("Type: {0}, size: {1}, convert error (2)",
                    templateEnrol.Template_type,
                    templateEnrol.Template_data == null ? 0 : templateEnrol.Template_data.Length);
                textBox.ForeColor = Color.Black;
                textBox.BackColor = Color.WhiteSmoke;
                return;
            }

            // An exception from Authenticate is shown as its message in red text, with the box's
            // background left as it was.
            int score = 0;
            try
            {
                Sagem.MorphoKit.IAuthenticator authenticator = new Sagem.MorphoKit.Authenticator();
                score = authenticator.Authenticate(original, template);
            }
            catch (Exception ex)
            {
                textBox.Text = ex.Message;
                textBox.ForeColor = Color.Red;
                return;
            }

            textBox.Text = string.Format("Type: {0}, size: {1}, score: {2}", templateEnrol.Template_type, templateEnrol.Template_data == null ? 0 : templateEnrol.Template_data.Length, score);

            // Scores below 3500 get a red box, and 3500 or more a dark green one; for example 3499
            // is red and 3500 is green.
            textBox.BackColor = score < 3500 ? Color.Red : Color.DarkGreen;
            textBox.ForeColor = Color.White;

            return;
        }

        //-------------------------------------------------

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread; results go back only through the fields and the
            // Invoke-based display methods.
            if (_workType == WorkType.Check)
            {
                background_CheckUser();
                return;
            }

            if (_workType == WorkType.Enrol)
            {
                background_Enrol();
                return;
            }

            return;
        }

        //-------------------------------------------------

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // An exception in the worker is a failure with its own message.
            if (e.Error != null)
            {
                _bBackgroundResult = false;
                _backgroundMessage = e.Error.Message;
            }

            // A failure with a blank message stays silent; a failed lookup also hides the record,
            // while a failed enrolment keeps it.
            if (_bBackgroundResult == false && string.IsNullOrWhiteSpace(_backgroundMessage) == false)
            {
                ShowError(_backgroundMessage, _workType == WorkType.Check);
            }

            // Unlocks the ID box and re-enables both buttons whatever the outcome; the compare
            // button's visibility is still controlled by ShowEnrolAndCompare.
            textBoxUserID.ReadOnly = false;
            buttonCheck.Enabled = true;
            buttonCompareRightHand.Enabled = true;

            return;
        }

        #region designer

        /// <summary>
        /// Designer container; it is disposed together with this control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only for an explicit dispose, then hands off to the base control.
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
        /// Creates and lays out every control and wires the button, text and worker events; the
        /// constructor must call it before the label and text box lists are built.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.textBoxRightLittle = new TextBox();
            this.labelRightLittle = new Label();
            this.textBoxRightRing = new TextBox();
            this.labelRightRing = new Label();
            this.textBoxRightMiddle = new TextBox();
            this.labelRightMiddle = new Label();
            this.textBoxRightIndex = new TextBox();
            this.labelRightIndex = new Label();
            this.buttonCompareRightHand = new Button();
            this.textBoxTemplate8 = new TextBox();
            this.labelTemplate8 = new Label();
            this.textBoxTemplate7 = new TextBox();
            this.labelTemplate7 = new Label();
            this.textBoxTemplate6 = new TextBox();
            this.labelTemplate6 = new Label();
            this.textBoxTemplate5 = new TextBox();
            this.labelTemplate5 = new Label();
            this.textBoxTemplate4 = new TextBox();
            this.labelTemplate4 = new Label();
            this.textBoxTemplate3 = new TextBox();
            this.labelTemplate3 = new Label();
            this.textBoxTemplate2 = new TextBox();
            this.labelTemplate2 = new Label();
            this.textBoxTemplate1 = new TextBox();
            this.labelTemplate1 = new Label();
            this.textBoxDbUserTemplateCount = new TextBox();
            this.labelDbUserTemplateCount = new Label();
            this.textBoxDbUserName = new TextBox();
            this.labelDbUserName = new Label();
            this.textBoxDbUserID = new TextBox();
            this.labelDbUserID = new Label();
            this.buttonCheck = new Button();
            this.textBoxUserID = new TextBox();
            this.label1 = new Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.labelVerif = new Label();
            this.SuspendLayout();
            //
            // labelTitle
            //
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.labelTitle.Location = new Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(395, 38);
            this.labelTitle.TabIndex = 12;
            this.labelTitle.Text = "Check user";
            //
            // textBoxRightLittle
            //
            this.textBoxRightLittle.BackColor = Color.WhiteSmoke;
            this.textBoxRightLittle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxRightLittle.ForeColor = Color.DimGray;
            this.textBoxRightLittle.Location = new Point(160, 464);
            this.textBoxRightLittle.Name = "textBoxRightLittle";
            this.textBoxRightLittle.ReadOnly = true;
            this.textBoxRightLittle.Size = new Size(331, 20);
            this.textBoxRightLittle.TabIndex = 69;
            this.textBoxRightLittle.TabStop = false;
            //
            // labelRightLittle
            //
            this.labelRightLittle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelRightLittle.ForeColor = SystemColors.ControlText;
            this.labelRightLittle.Location = new Point(53, 464);
            this.labelRightLittle.Name = "labelRightLittle";
            this.labelRightLittle.Size = new Size(100, 17);
            this.labelRightLittle.TabIndex = 68;
            this.labelRightLittle.Text = "Little:";
            this.labelRightLittle.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxRightRing
            //
            this.textBoxRightRing.BackColor = Color.WhiteSmoke;
            this.textBoxRightRing.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxRightRing.ForeColor = Color.DimGray;
            this.textBoxRightRing.Location = new Point(160, 441);
            this.textBoxRightRing.Name = "textBoxRightRing";
            this.textBoxRightRing.ReadOnly = true;
            this.textBoxRightRing.Size = new Size(331, 20);
            this.textBoxRightRing.TabIndex = 67;
            this.textBoxRightRing.TabStop = false;
            //
            // labelRightRing
            //
            this.labelRightRing.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelRightRing.ForeColor = SystemColors.ControlText;
            this.labelRightRing.Location = new Point(53, 441);
            this.labelRightRing.Name = "labelRightRing";
            this.labelRightRing.Size = new Size(100, 17);
            this.labelRightRing.TabIndex = 66;
            this.labelRightRing.Text = "Ring:";
            this.labelRightRing.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxRightMiddle
            //
            this.textBoxRightMiddle.BackColor = Color.WhiteSmoke;
            this.textBoxRightMiddle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxRightMiddle.ForeColor = Color.DimGray;
            this.textBoxRightMiddle.Location = new Point(160, 419);
            this.textBoxRightMiddle.Name = "textBoxRightMiddle";
            this.textBoxRightMiddle.ReadOnly = true;
            this.textBoxRightMiddle.Size = new Size(331, 20);
            this.textBoxRightMiddle.TabIndex = 65;
            this.textBoxRightMiddle.TabStop = false;
            //
            // labelRightMiddle
            //
            this.labelRightMiddle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelRightMiddle.ForeColor = SystemColors.ControlText;
            this.labelRightMiddle.Location = new Point(53, 419);
            this.labelRightMiddle.Name = "labelRightMiddle";
            this.labelRightMiddle.Size = new Size(100, 17);
            this.labelRightMiddle.TabIndex = 64;
            this.labelRightMiddle.Text = "Middle:";
            this.labelRightMiddle.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxRightIndex
            //
            this.textBoxRightIndex.BackColor = Color.WhiteSmoke;
            this.textBoxRightIndex.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxRightIndex.ForeColor = Color.DimGray;
            this.textBoxRightIndex.Location = new Point(160, 397);
            this.textBoxRightIndex.Name = "textBoxRightIndex";
            this.textBoxRightIndex.ReadOnly = true;
            this.textBoxRightIndex.Size = new Size(331, 20);
            this.textBoxRightIndex.TabIndex = 63;
            this.textBoxRightIndex.TabStop = false;
            //
            // labelRightIndex
            //
            this.labelRightIndex.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelRightIndex.ForeColor = SystemColors.ControlText;
            this.labelRightIndex.Location = new Point(53, 397);
            this.labelRightIndex.Name = "labelRightIndex";
            this.labelRightIndex.Size = new Size(100, 17);
            this.labelRightIndex.TabIndex = 62;
            this.labelRightIndex.Text = "Index:";
            this.labelRightIndex.TextAlign = ContentAlignment.MiddleRight;
            //
            // buttonCompareRightHand
            //
            this.buttonCompareRightHand.Location = new Point(160, 371);
            this.buttonCompareRightHand.Name = "buttonCompareRightHand";
            this.buttonCompareRightHand.Size = new Size(168, 23);
            this.buttonCompareRightHand.TabIndex = 61;
            this.buttonCompareRightHand.Text = "Enrol && compare right hand";
            this.buttonCompareRightHand.UseVisualStyleBackColor = true;
            this.buttonCompareRightHand.Click += new EventHandler(this.buttonCompareRightHand_Click);
            //
            // textBoxTemplate8
            //
            this.textBoxTemplate8.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate8.ForeColor = Color.DimGray;
            this.textBoxTemplate8.Location = new Point(160, 305);
            this.textBoxTemplate8.Name = "textBoxTemplate8";
            this.textBoxTemplate8.ReadOnly = true;
            this.textBoxTemplate8.Size = new Size(331, 20);
            this.textBoxTemplate8.TabIndex = 60;
            this.textBoxTemplate8.TabStop = false;
            //
            // labelTemplate8
            //
            this.labelTemplate8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate8.ForeColor = SystemColors.ControlText;
            this.labelTemplate8.Location = new Point(53, 305);
            this.labelTemplate8.Name = "labelTemplate8";
            this.labelTemplate8.Size = new Size(100, 17);
            this.labelTemplate8.TabIndex = 59;
            this.labelTemplate8.Text = "Template:";
            this.labelTemplate8.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTemplate7
            //
            this.textBoxTemplate7.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate7.ForeColor = Color.DimGray;
            this.textBoxTemplate7.Location = new Point(160, 283);
            this.textBoxTemplate7.Name = "textBoxTemplate7";
            this.textBoxTemplate7.ReadOnly = true;
            this.textBoxTemplate7.Size = new Size(331, 20);
            this.textBoxTemplate7.TabIndex = 58;
            this.textBoxTemplate7.TabStop = false;
            //
            // labelTemplate7
            //
            this.labelTemplate7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate7.ForeColor = SystemColors.ControlText;
            this.labelTemplate7.Location = new Point(53, 283);
            this.labelTemplate7.Name = "labelTemplate7";
            this.labelTemplate7.Size = new Size(100, 17);
            this.labelTemplate7.TabIndex = 57;
            this.labelTemplate7.Text = "Template:";
            this.labelTemplate7.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTemplate6
            //
            this.textBoxTemplate6.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate6.ForeColor = Color.DimGray;
            this.textBoxTemplate6.Location = new Point(160, 261);
            this.textBoxTemplate6.Name = "textBoxTemplate6";
            this.textBoxTemplate6.ReadOnly = true;
            this.textBoxTemplate6.Size = new Size(331, 20);
            this.textBoxTemplate6.TabIndex = 56;
            this.textBoxTemplate6.TabStop = false;
            //
            // labelTemplate6
            //
            this.labelTemplate6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate6.ForeColor = SystemColors.ControlText;
            this.labelTemplate6.Location = new Point(53, 261);
            this.labelTemplate6.Name = "labelTemplate6";
            this.labelTemplate6.Size = new Size(100, 17);
            this.labelTemplate6.TabIndex = 55;
            this.labelTemplate6.Text = "Template:";
            this.labelTemplate6.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTemplate5
            //
            this.textBoxTemplate5.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate5.ForeColor = Color.DimGray;
            this.textBoxTemplate5.Location = new Point(160, 239);
            this.textBoxTemplate5.Name = "textBoxTemplate5";
            this.textBoxTemplate5.ReadOnly = true;
            this.textBoxTemplate5.Size = new Size(331, 20);
            this.textBoxTemplate5.TabIndex = 54;
            this.textBoxTemplate5.TabStop = false;
            //
            // labelTemplate5
            //
            this.labelTemplate5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate5.ForeColor = SystemColors.ControlText;
            this.labelTemplate5.Location = new Point(53, 239);
            this.labelTemplate5.Name = "labelTemplate5";
            this.labelTemplate5.Size = new Size(100, 17);
            this.labelTemplate5.TabIndex = 53;
            this.labelTemplate5.Text = "Template:";
            this.labelTemplate5.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTemplate4
            //
            this.textBoxTemplate4.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate4.ForeColor = Color.DimGray;
            this.textBoxTemplate4.Location = new Point(160, 217);
            this.textBoxTemplate4.Name = "textBoxTemplate4";
            this.textBoxTemplate4.ReadOnly = true;
            this.textBoxTemplate4.Size = new Size(331, 20);
            this.textBoxTemplate4.TabIndex = 52;
            this.textBoxTemplate4.TabStop = false;
            //
            // labelTemplate4
            //
            this.labelTemplate4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate4.ForeColor = SystemColors.ControlText;
            this.labelTemplate4.Location = new Point(53, 217);
            this.labelTemplate4.Name = "labelTemplate4";
            this.labelTemplate4.Size = new Size(100, 17);
            this.labelTemplate4.TabIndex = 51;
            this.labelTemplate4.Text = "Template:";
            this.labelTemplate4.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTemplate3
            //
            this.textBoxTemplate3.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate3.ForeColor = Color.DimGray;
            this.textBoxTemplate3.Location = new Point(160, 195);
            this.textBoxTemplate3.Name = "textBoxTemplate3";
            this.textBoxTemplate3.ReadOnly = true;
            this.textBoxTemplate3.Size = new Size(331, 20);
            this.textBoxTemplate3.TabIndex = 50;
            this.textBoxTemplate3.TabStop = false;
            //
            // labelTemplate3
            //
            this.labelTemplate3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate3.ForeColor = SystemColors.ControlText;
            this.labelTemplate3.Location = new Point(53, 195);
            this.labelTemplate3.Name = "labelTemplate3";
            this.labelTemplate3.Size = new Size(100, 17);
            this.labelTemplate3.TabIndex = 49;
            this.labelTemplate3.Text = "Template:";
            this.labelTemplate3.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTemplate2
            //
            this.textBoxTemplate2.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate2.ForeColor = Color.DimGray;
            this.textBoxTemplate2.Location = new Point(160, 173);
            this.textBoxTemplate2.Name = "textBoxTemplate2";
            this.textBoxTemplate2.ReadOnly = true;
            this.textBoxTemplate2.Size = new Size(331, 20);
            this.textBoxTemplate2.TabIndex = 48;
            this.textBoxTemplate2.TabStop = false;
            //
            // labelTemplate2
            //
            this.labelTemplate2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate2.ForeColor = SystemColors.ControlText;
            this.labelTemplate2.Location = new Point(53, 173);
            this.labelTemplate2.Name = "labelTemplate2";
            this.labelTemplate2.Size = new Size(100, 17);
            this.labelTemplate2.TabIndex = 47;
            this.labelTemplate2.Text = "Template:";
            this.labelTemplate2.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxTemplate1
            //
            this.textBoxTemplate1.BackColor = Color.WhiteSmoke;
            this.textBoxTemplate1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxTemplate1.ForeColor = Color.DimGray;
            this.textBoxTemplate1.Location = new Point(160, 151);
            this.textBoxTemplate1.Name = "textBoxTemplate1";
            this.textBoxTemplate1.ReadOnly = true;
            this.textBoxTemplate1.Size = new Size(331, 20);
            this.textBoxTemplate1.TabIndex = 46;
            this.textBoxTemplate1.TabStop = false;
            //
            // labelTemplate1
            //
            this.labelTemplate1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTemplate1.ForeColor = SystemColors.ControlText;
            this.labelTemplate1.Location = new Point(53, 151);
            this.labelTemplate1.Name = "labelTemplate1";
            this.labelTemplate1.Size = new Size(100, 17);
            this.labelTemplate1.TabIndex = 45;
            this.labelTemplate1.Text = "Template:";
            this.labelTemplate1.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxDbUserTemplateCount
            //
            this.textBoxDbUserTemplateCount.BackColor = Color.WhiteSmoke;
            this.textBoxDbUserTemplateCount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxDbUserTemplateCount.ForeColor = Color.DimGray;
            this.textBoxDbUserTemplateCount.Location = new Point(160, 129);
            this.textBoxDbUserTemplateCount.Name = "textBoxDbUserTemplateCount";
            this.textBoxDbUserTemplateCount.ReadOnly = true;
            this.textBoxDbUserTemplateCount.Size = new Size(66, 20);
            this.textBoxDbUserTemplateCount.TabIndex = 44;
            this.textBoxDbUserTemplateCount.TabStop = false;
            this.textBoxDbUserTemplateCount.TextAlign = HorizontalAlignment.Center;
            //
            // labelDbUserTemplateCount
            //
            this.labelDbUserTemplateCount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelDbUserTemplateCount.ForeColor = SystemColors.ControlText;
            this.labelDbUserTemplateCount.Location = new Point(53, 129);
            this.labelDbUserTemplateCount.Name = "labelDbUserTemplateCount";
            this.labelDbUserTemplateCount.Size = new Size(100, 17);
            this.labelDbUserTemplateCount.TabIndex = 43;
            this.labelDbUserTemplateCount.Text = "Template count:";
            this.labelDbUserTemplateCount.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxDbUserName
            //
            this.textBoxDbUserName.BackColor = Color.WhiteSmoke;
            this.textBoxDbUserName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxDbUserName.ForeColor = Color.DimGray;
            this.textBoxDbUserName.Location = new Point(160, 107);
            this.textBoxDbUserName.Name = "textBoxDbUserName";
            this.textBoxDbUserName.ReadOnly = true;
            this.textBoxDbUserName.Size = new Size(331, 20);
            this.textBoxDbUserName.TabIndex = 42;
            this.textBoxDbUserName.TabStop = false;
            //
            // labelDbUserName
            //
            this.labelDbUserName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelDbUserName.ForeColor = SystemColors.ControlText;
            this.labelDbUserName.Location = new Point(53, 107);
            this.labelDbUserName.Name = "labelDbUserName";
            this.labelDbUserName.Size = new Size(100, 17);
            this.labelDbUserName.TabIndex = 41;
            this.labelDbUserName.Text = "Name:";
            this.labelDbUserName.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBoxDbUserID
            //
            this.textBoxDbUserID.BackColor = Color.WhiteSmoke;
            this.textBoxDbUserID.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxDbUserID.ForeColor = Color.DimGray;
            this.textBoxDbUserID.Location = new Point(160, 85);
            this.textBoxDbUserID.Name = "textBoxDbUserID";
            this.textBoxDbUserID.ReadOnly = true;
            this.textBoxDbUserID.Size = new Size(161, 20);
            this.textBoxDbUserID.TabIndex = 40;
            this.textBoxDbUserID.TabStop = false;
            //
            // labelDbUserID
            //
            this.labelDbUserID.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelDbUserID.ForeColor = SystemColors.ControlText;
            this.labelDbUserID.Location = new Point(53, 85);
            this.labelDbUserID.Name = "labelDbUserID";
            this.labelDbUserID.Size = new Size(100, 17);
            this.labelDbUserID.TabIndex = 39;
            this.labelDbUserID.Text = "User ID:";
            this.labelDbUserID.TextAlign = ContentAlignment.MiddleRight;
            //
            // buttonCheck
            //
            this.buttonCheck.Enabled = false;
            this.buttonCheck.Location = new Point(335, 38);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new Size(156, 23);
            this.buttonCheck.TabIndex = 37;
            this.buttonCheck.Text = "Check";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new EventHandler(this.buttonCheck_Click);
            //
            // textBoxUserID
            //
            this.textBoxUserID.Location = new Point(161, 39);
            this.textBoxUserID.Name = "textBoxUserID";
            this.textBoxUserID.Size = new Size(168, 20);
            this.textBoxUserID.TabIndex = 36;
            this.textBoxUserID.TextChanged += new EventHandler(this.textBoxUserID_TextChanged);
            //
            // label1
            //
            this.label1.Location = new Point(54, 39);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 14);
            this.label1.TabIndex = 35;
            this.label1.Text = "User ID:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            //
            // labelVerif
            //
            this.labelVerif.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelVerif.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.labelVerif.ForeColor = Color.FromArgb(40, 96, 144);
            this.labelVerif.Location = new Point(8, 344);
            this.labelVerif.Name = "labelVerif";
            this.labelVerif.Size = new Size(483, 19);
            this.labelVerif.TabIndex = 70;
            this.labelVerif.Text = "To compare biometric data you will need Morpho Verif licence";
            //
            // UserControl_CheckUser
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelVerif);
            this.Controls.Add(this.textBoxRightLittle);
            this.Controls.Add(this.labelRightLittle);
            this.Controls.Add(this.textBoxRightRing);
            this.Controls.Add(this.labelRightRing);
            this.Controls.Add(this.textBoxRightMiddle);
            this.Controls.Add(this.labelRightMiddle);
            this.Controls.Add(this.textBoxRightIndex);
            this.Controls.Add(this.labelRightIndex);
            this.Controls.Add(this.buttonCompareRightHand);
            this.Controls.Add(this.textBoxTemplate8);
            this.Controls.Add(this.labelTemplate8);
            this.Controls.Add(this.textBoxTemplate7);
            this.Controls.Add(this.labelTemplate7);
            this.Controls.Add(this.textBoxTemplate6);
            this.Controls.Add(this.labelTemplate6);
            this.Controls.Add(this.textBoxTemplate5);
            this.Controls.Add(this.labelTemplate5);
            this.Controls.Add(this.textBoxTemplate4);
            this.Controls.Add(this.labelTemplate4);
            this.Controls.Add(this.textBoxTemplate3);
            this.Controls.Add(this.labelTemplate3);
            this.Controls.Add(this.textBoxTemplate2);
            this.Controls.Add(this.labelTemplate2);
            this.Controls.Add(this.textBoxTemplate1);
            this.Controls.Add(this.labelTemplate1);
            this.Controls.Add(this.textBoxDbUserTemplateCount);
            this.Controls.Add(this.labelDbUserTemplateCount);
            this.Controls.Add(this.textBoxDbUserName);
            this.Controls.Add(this.labelDbUserName);
            this.Controls.Add(this.textBoxDbUserID);
            this.Controls.Add(this.labelDbUserID);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.textBoxUserID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTitle);
            this.ControlType = ElroVo.ControlType.UserCheck;
            this.Name = "UserControl_CheckUser";
            this.Size = new Size(542, 493);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created in InitializeComponent; the eight template rows and four score rows are
        /// accessed from code, the rest only hold fixed text.
        /// </summary>
        private Label labelTitle;
        private TextBox textBoxRightLittle;
        private Label labelRightLittle;
        private TextBox textBoxRightRing;
        private Label labelRightRing;
        private TextBox textBoxRightMiddle;
        private Label labelRightMiddle;
        private TextBox textBoxRightIndex;
        private Label labelRightIndex;
        private Button buttonCompareRightHand;
        private TextBox textBoxTemplate8;
        private Label labelTemplate8;
        private TextBox textBoxTemplate7;
        private Label labelTemplate7;
        private TextBox textBoxTemplate6;
        private Label labelTemplate6;
        private TextBox textBoxTemplate5;
        private Label labelTemplate5;
        private TextBox textBoxTemplate4;
        private Label labelTemplate4;
        private TextBox textBoxTemplate3;
        private Label labelTemplate3;
        private TextBox textBoxTemplate2;
        private Label labelTemplate2;
        private TextBox textBoxTemplate1;
        private Label labelTemplate1;
        private TextBox textBoxDbUserTemplateCount;
        private Label labelDbUserTemplateCount;
        private TextBox textBoxDbUserName;
        private Label labelDbUserName;
        private TextBox textBoxDbUserID;
        private Label labelDbUserID;
        private Button buttonCheck;
        private TextBox textBoxUserID;
        private Label label1;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers are attached in InitializeComponent; it is
        /// started only by StartBackgroundWork.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Shown and hidden together with the compare button by ShowEnrolAndCompare.
        /// </summary>
        private Label labelVerif;

        #endregion designer
    }
}
