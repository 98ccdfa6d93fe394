/*
 * Runs a Windows Forms dialog that looks up one user by ID through Service, shows the stored name,
 * template count and up to eight template summaries, and keeps the stored templates numbered 7 to
 * 10. The compare button then runs a live enrolment through Service.EnrollWave and turns each
 * accepted finger into a template numbered the same way. Each enrolled template is matched to the
 * stored one with the same number, and both are converted to CFV with Sagem.MorphoKit.Converter.
 * An Authenticator scores each pair, and the score goes in one of four right-hand rows. The two
 * template lists are the state shared between the handlers, and ShowEnrolAndCompare(false) is the
 * only place that empties them.
 */
using QuataNor.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElroVo
{
    public class UserExist : Form
    {
        #region Variables

        /// <summary>
        /// Holds designer components so Dispose can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label _label1;
        private Label _labelResult;

        private TextBox _textBoxUserID;
        private Button _buttonCheck;

        private Label _labelDbUserID;
        private TextBox _textBoxDbUserID;

        private Label _labelDbUserName;
        private TextBox _textBoxDbUserName;

        private Label _labelDbUserTemplateCount;
        private TextBox _textBoxDbUserTemplateCount;

        private Label _labelTemplate1;
        private TextBox _textBoxTemplate1;

        private Label _labelTemplate2;
        private TextBox _textBoxTemplate2;

        private Label _labelTemplate3;
        private TextBox _textBoxTemplate3;

        private Label _labelTemplate4;
        private TextBox _textBoxTemplate4;

        private Label _labelTemplate5;
        private TextBox _textBoxTemplate5;

        private Label _labelTemplate6;
        private TextBox _textBoxTemplate6;

        private Label _labelTemplate7;
        private TextBox _textBoxTemplate7;

        private Label _labelTemplate8;
        private TextBox _textBoxTemplate8;

        private Button _buttonCompareRightHand;

        private Label _labelRightIndex;
        private TextBox _textBoxRightIndex;

        private Label _labelRightMiddle;
        private TextBox _textBoxRightMiddle;

        private Label _labelRightRing;
        private TextBox _textBoxRightRing;

        private Label _labelRightLittle;
        private TextBox _textBoxRightLittle;

        /// <summary>
        /// These two lists are index-aligned: entry n of each forms one display row, filled in
        /// order by buttonCheck_Click and hidden together by ShowDbRecord(false).
        /// </summary>
        private List<Label> _listLabels = new List<Label>();
        private List<TextBox> _listTextBoxes = new List<TextBox>();

        /// <summary>
        /// Templates from the looked-up record whose number is 7 to 10; the compare button stays
        /// hidden while this list is empty.
        /// </summary>
        private List<User_templates> _rightHandTemplatesReader = new List<User_templates>();
        /// <summary>
        /// Templates built from the last live enrolment, one per accepted finger, already
        /// renumbered to the record's 7 to 10 scheme.
        /// </summary>
        private List<User_templates> _rightHandTemplatesEnrol = new List<User_templates>();

        /// <summary>
        /// Must be assigned before Check or Compare is clicked, because both handlers call it
        /// without a null check.
        /// </summary>
        public Service Service { get; set; }

        #endregion
        #region Construction

        /// <summary>
        /// The lists must be filled before ShowDbRecord runs, because that method hides controls by
        /// walking them.
        /// </summary>
        public UserExist()
        {
            InitializeComponent();

            _labelResult.Visible = false;

            _listLabels.Add(_labelTemplate1);
            _listLabels.Add(_labelTemplate2);
            _listLabels.Add(_labelTemplate3);
            _listLabels.Add(_labelTemplate4);
            _listLabels.Add(_labelTemplate5);
            _listLabels.Add(_labelTemplate6);
            _listLabels.Add(_labelTemplate7);
            _listLabels.Add(_labelTemplate8);

            _listTextBoxes.Add(_textBoxTemplate1);
            _listTextBoxes.Add(_textBoxTemplate2);
            _listTextBoxes.Add(_textBoxTemplate3);
            _listTextBoxes.Add(_textBoxTemplate4);
            _listTextBoxes.Add(_textBoxTemplate5);
            _listTextBoxes.Add(_textBoxTemplate6);
            _listTextBoxes.Add(_textBoxTemplate7);
            _listTextBoxes.Add(_textBoxTemplate8);

            ShowDbRecord(false);

            // InitializeComponent sets the default ID text before it attaches the TextChanged
            // handler, so the handler never ran; this line sets the Check button's enabled state
            // once for that initial text.
            _buttonCheck.Enabled = !String.IsNullOrWhiteSpace(_textBoxUserID.Text);
        }

        #endregion
        #region Event management

        /// <summary>
        /// Any edit to the ID clears the previous result and record, so what is shown always
        /// belongs to the ID in the box.
        /// </summary>
        private void textBoxUserID_TextChanged(object sender, EventArgs e)
        {
            _labelResult.Visible = false;
            ShowDbRecord(false);

            _buttonCheck.Enabled = !String.IsNullOrWhiteSpace(_textBoxUserID.Text);
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // Resetting first also clears both template lists through ShowDbRecord →
            // ShowEnrolAndCompare(false), so nothing from an earlier lookup survives.
            _labelResult.Visible = false;
            ShowDbRecord(false);

            List<User_DB_fields> fieldsRequired = new List<User_DB_fields>();
            fieldsRequired.Add(User_DB_fields.First_name_utf8);
            fieldsRequired.Add(User_DB_fields.Name_utf8);
            fieldsRequired.Add(User_DB_fields.Templates);

            List<string> listID = new List<string>();
            listID.Add(_textBoxUserID.Text.Trim());

            Dictionary<string, User_DB_record> users = null;
            string strError = String.Empty;

            // A false return shows the service's error text; ShowError swaps an empty or blank
            // message for "Unknown error !".
            if (!Service.UserDB_GetUsers(out users, out strError, listID, fieldsRequired))
            {
                ShowError(strError);
                return;
            }

            if (users == null || users.Count < 1)
            {
                ShowError("User not found !");
                return;
            }

            string strID = String.Empty;

            // Only the first key returned is used; any further users in the dictionary are
            // ignored.
            foreach (string ID in users.Keys)
            {
                strID = ID;
                break;
            }

            User_DB_record record = users[strID];

            _textBoxDbUserID.Text = strID;
            // The count covers every template in the record, including those with numbers outside
            // 0 to 10 that never get a row.
            _textBoxDbUserTemplateCount.Text = (record.Templates == null ? "0" : record.Templates.Count.ToString());

            // Joins first name and name with one space only when both are present, e.g. "Ann" and
            // "Lee" give "Ann Lee"; a blank first name gives just "Lee".
            string strFullName = (String.IsNullOrWhiteSpace(record.First_name_UTF8) ? String.Empty : record.First_name_UTF8);

            if (!String.IsNullOrWhiteSpace(record.Name_UTF8))
            {
                if (!String.IsNullOrWhiteSpace(strFullName)) strFullName += " ";
                strFullName += record.Name_UTF8;
            }

            _textBoxDbUserName.Text = strFullName;

            // The reader list is still empty here, so this call keeps the compare button hidden;
            // the call at the end of the method shows it once the list is filled.
            ShowDbRecord(true);
            // Hands the record's templates to Service.TraceTemplates under a name built from the
            // ID, e.g. FromReader_42.txt for ID 42.
            Service.TraceTemplates(String.Format("FromReader_{0}.txt", strID), null, record.Templates, true);

            if (record.Templates != null && record.Templates.Count > 0)
            {
                User_templates template;
                Label label;
                TextBox textBox;
                sbyte templateNumber;

                int nIndex = 0;

                // templateNumber must be 0,1,2,3,4,5,6,7,8,9 or 10

                for (templateNumber = 0; templateNumber <= 10; ++templateNumber)
                {
                    // Walks the numbers in ascending order, so rows come out sorted, and only the
                    // first template with a given number gets a row.
                    template = null;

                    foreach (User_templates tmp in record.Templates)
                    {
                        if (tmp.Template_number == templateNumber)
                        {
                            template = tmp;
                            break;
                        }
                    }

                    // Rows fill in order and stop after the eighth; e.g. templates numbered 2, 7,
                    // 7, 9 give rows "2", "7", "9", and the reader list gets the first 7 and the
                    // 9.
                    if (template != null && nIndex <= _listLabels.Count - 1)
                    {
                        label = _listLabels[nIndex];
                        textBox = _listTextBoxes[nIndex++];

                        if (label != null && textBox != null)
                        {
                            textBox.Text = String.Format("Number: {0}, type: {1}, size: {2}", template.Template_number, template.Template_type, (template.Template_data == null ? 0 : template.Template_data.Length));

                            if (template.Template_number > 6 && template.Template_number < 11)
                            {
                                _rightHandTemplatesReader.Add(template);
                            }

                            label.Visible = true;
                            textBox.Visible = true;
                        }
                    }
                }
            }

            ShowEnrolAndCompare(true);
        }


        #endregion
        #region Form management        

        /// <summary>
        /// Hides the record area before showing the message, so an error never appears alongside
        /// data from an earlier lookup.
        /// </summary>
        private void ShowError(string error)
        {
            ShowDbRecord(false);

            if (String.IsNullOrWhiteSpace(error)) error = "Unknown error !";

            _labelResult.Text = error;
            _labelResult.Visible = true;
        }

        /// <summary>
        /// Passing true shows only the fixed record fields; template rows are turned on one by one
        /// in buttonCheck_Click, while false hides them all.
        /// </summary>
        private void ShowDbRecord(bool bVisible)
        {
            ShowEnrolAndCompare(bVisible);

            _labelDbUserID.Visible = bVisible;
            _labelDbUserName.Visible = bVisible;
            _labelDbUserTemplateCount.Visible = bVisible;

            _textBoxDbUserID.Visible = bVisible;
            _textBoxDbUserName.Visible = bVisible;
            _textBoxDbUserTemplateCount.Visible = bVisible;

            if (!bVisible)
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
        }

        /// <summary>
        /// Escape with no modifier keys closes the dialog; any other key follows the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// false empties both template lists; true shows the compare button only if stored
        /// templates 7 to 10 exist. If no enrolment is held, it hides and blanks the four result
        /// rows; otherwise it fills them.
        /// </summary>
        private void ShowEnrolAndCompare(bool bVisible)
        {
            if (!bVisible)
            {
                _rightHandTemplatesReader.Clear();
                _rightHandTemplatesEnrol.Clear();
            }

            bVisible = (bVisible && _rightHandTemplatesReader.Count > 0);

            _buttonCompareRightHand.Visible = bVisible;

            if (!bVisible || _rightHandTemplatesEnrol.Count < 1)
            {
                _labelRightIndex.Visible = false;
                _textBoxRightIndex.Visible = false;
                _textBoxRightIndex.Text = String.Empty;

                _labelRightMiddle.Visible = false;
                _textBoxRightMiddle.Visible = false;
                _textBoxRightMiddle.Text = String.Empty;

                _labelRightRing.Visible = false;
                _textBoxRightRing.Visible = false;
                _textBoxRightRing.Text = String.Empty;

                _labelRightLittle.Visible = false;
                _textBoxRightLittle.Visible = false;
                _textBoxRightLittle.Text = String.Empty;
            }
            else
            {
                // Enrolled numbers other than 7 to 10 match no case, leave label and textBox null,
                // and are skipped.
                foreach (User_templates templateEnrol in _rightHandTemplatesEnrol)
                {
                    Label label = null;
                    TextBox textBox = null;

                    // templateNumber must be 0,1,2,3,4,5,6,7,8,9 or 10

                    switch (templateEnrol.Template_number)
                    {
                        case 7:
                            label = _labelRightIndex;
                            textBox = _textBoxRightIndex;
                            break;
                        case 8:
                            label = _labelRightMiddle;
                            textBox = _textBoxRightMiddle;
                            break;
                        case 9:
                            label = _labelRightRing;
                            textBox = _textBoxRightRing;
                            break;
                        case 10:
                            label = _labelRightLittle;
                            textBox = _textBoxRightLittle;
                            break;
                    }

                    if (label != null && textBox != null)
                    {
                        this.CompareFinger(templateEnrol, label, textBox);
                    }
                }
                // Runs after the loop, so any finger without an enrolled template still gets a
                // visible "N/A" row.
                this.CheckComparerInfo(_labelRightIndex, _textBoxRightIndex);
                this.CheckComparerInfo(_labelRightMiddle, _textBoxRightMiddle);
                this.CheckComparerInfo(_labelRightRing, _textBoxRightRing);
                this.CheckComparerInfo(_labelRightLittle, _textBoxRightLittle);
            }
        }

        /// <summary>
        /// Marks a row that no comparison wrote to as "N/A" in black, then shows it.
        /// </summary>
        private void CheckComparerInfo(Label label, TextBox textBox)
        {
            if (String.IsNullOrWhiteSpace(textBox.Text))
            {
                textBox.Text = "N/A";
                textBox.ForeColor = System.Drawing.Color.Black;
            }

            label.Visible = true;
            textBox.Visible = true;
        }

        private void buttonCompareRightHand_Click(object sender, EventArgs e)
        {
            // Clearing the enrolment and redrawing hides and blanks the four rows, so they stay
            // hidden if the enrolment below fails.
            _rightHandTemplatesEnrol.Clear();
            ShowEnrolAndCompare(true);

            QuataNor.Galvenix.Wave.WaveTemplates enrolledTemplates = null;
            if (!Service.EnrollWave(out enrolledTemplates, 35000, 2, false)) return;

            foreach (QuataNor.Galvenix.Wave.WaveTemplate wvTemplate in enrolledTemplates.Templates)
            {
                // The low three bits of Info must be zero and bits 4 to 7 give the finger; e.g.
                // Info 0x80 passes and yields finger 8.
                bool bOk = ((wvTemplate.Info & 7) == 0);
                bool bUsePkLite = Service._bWaveEnrolmentPkLite;
                int nFinger = ((wvTemplate.Info >> 4) & 15);

                if (bOk && (nFinger >= 7 && nFinger <= 10) && wvTemplate.Template != null)
                {
                    User_templates templateEnrol = new User_templates();
                    // Mirrors the finger onto the record's numbering: 7→10, 8→9, 9→8, 10→7.
                    templateEnrol.Template_number = (sbyte)(17 - nFinger);
                    // The type stored comes from the service's _bWaveEnrolmentPkLite flag, which
                    // later selects the converter's input format.
                    templateEnrol.Template_type = bUsePkLite ? Biofinger_template_type.Morpho_PkLite : Biofinger_template_type.Morpho_Comp2;
                    templateEnrol.Template_data = new byte[wvTemplate.Template.Length];
                    // Copies into a new array so the stored template does not share the enrolment
                    // object's buffer.
                    Buffer.BlockCopy(wvTemplate.Template, 0, templateEnrol.Template_data, 0, wvTemplate.Template.Length);

                    _rightHandTemplatesEnrol.Add(templateEnrol);
                }
            }

            // Redraws with the new enrolment list, which runs the comparisons and fills the rows.
            ShowEnrolAndCompare(true);
        }

        /// <summary>
        /// Looks up the stored template with the same number as the enrolled one; with none, the
        /// row shows "N/A" in black.
        /// </summary>
        private void CompareFinger(User_templates templateEnrol, Label label, TextBox textBox)
        {
            User_templates templateOriginal = null;

            foreach (User_templates tmp in _rightHandTemplatesReader)
            {
                if (tmp.Template_number == templateEnrol.Template_number)
                {
                    templateOriginal = tmp;
                    break;
                }
            }

            if (templateOriginal == null)
            {
                textBox.Text = "N/A";
                textBox.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                this.CompareFinger(templateOriginal, templateEnrol, textBox);
            }

            label.Visible = true;
            textBox.Visible = true;
        }

        private void ConvertTemplateFrom_Morpho_Comp2_To_Morpho_PkLite(ref User_templates template)
        {
            if (template == null || template.Template_data == null || template.Template_type != Biofinger_template_type.Morpho_Comp2) return;

            byte[] btPkLite = null;

            try
            {
                int nFingerIndex = template.Template_number;
                nFingerIndex -= 6;  // 1,2,3,4 -> 7,8,9,10

                btPkLite = (new Sagem.MorphoKit.Converter()).Convert(template.Template_data, Sagem.MorphoKit.TemplateFormat.Comp2D, (byte)nFingerIndex, Sagem.MorphoKit.TemplateFormat.PkLite);

                template.Template_data = btPkLite;
                template.Template_type = Biofinger_template_type.Morpho_PkLite;
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                btPkLite = null;
            }
        }

        private byte[] ConvertTemplateTo_Morpho_CFV(User_templates template)
        {
            // Returns null for a null template, null data or a type other than CFV, Comp2 or
            // PkLite; a converter exception also gives null, and the caller shows either case as a
            // convert error.
            if (template == null || template.Template_data == null || (template.Template_type != Biofinger_template_type.Morpho_CFV && template.Template_type != Biofinger_template_type.Morpho_Comp2 && template.Template_type != Biofinger_template_type.Morpho_PkLite)) return null;

            byte[] btCFV = null;

            try
            {
                Sagem.MorphoKit.TemplateFormat templateFormat = Sagem.MorphoKit.TemplateFormat.PkComp;

                // Picks the converter input format from the stored type: Morpho_CFV is passed as
                // PkComp, Comp2 as Comp2D and PkLite as PkLite; the output is always CFV.
                if (template.Template_type == Biofinger_template_type.Morpho_CFV)
                {
                    templateFormat = Sagem.MorphoKit.TemplateFormat.PkComp;
                }
                else if (template.Template_type == Biofinger_template_type.Morpho_Comp2)
                {
                    templateFormat = Sagem.MorphoKit.TemplateFormat.Comp2D;
                }
                else if (template.Template_type == Biofinger_template_type.Morpho_PkLite)
                {
                    templateFormat = Sagem.MorphoKit.TemplateFormat.PkLite;
                }



                int nFingerIndex = template.Template_number;
                nFingerIndex -= 6;  // 1,2,3,4 -> 7,8,9,10

                btCFV = (new Sagem.MorphoKit.Converter()).Convert(template.Template_data, templateFormat, (byte)nFingerIndex, Sagem.MorphoKit.TemplateFormat.CFV);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                btCFV = null;
            }

            return btCFV;
        }

        /// <summary>
        /// Converts both templates to CFV before scoring, because Authenticate is given the two
        /// converted buffers; a failed conversion or a thrown exception is shown in red in the row
        /// instead of a score.
        /// </summary>
        private void CompareFinger(User_templates templateOriginal, User_templates templateEnrol, TextBox textBox)
        {
            byte[] btO = ConvertTemplateTo_Morpho_CFV(templateOriginal);
            byte[] btE = ConvertTemplateTo_Morpho_CFV(templateEnrol);

            if (btO == null)
            {
                textBox.Text = "Reader template: convert error";
                textBox.ForeColor = System.Drawing.Color.Red;
                return;
            }

            if (btE == null)
            {
                textBox.Text = "Enrolled template: convert error";
                textBox.ForeColor = System.Drawing.Color.Red;
                return;
            }

            int nCompareResult = 0;

            try
            {
                nCompareResult = ((Sagem.MorphoKit.IAuthenticator)new Sagem.MorphoKit.Authenticator()).Authenticate(btO, btE);
            }
            catch (Exception ex)
            {
                textBox.Text = ex.Message;
                textBox.ForeColor = System.Drawing.Color.Red;
                return;
            }

            // The row reports the enrolled template's type and original byte size, not those of
            // the CFV buffer that was scored.
            textBox.Text = String.Format("Type: {0}, size: {1}, score: {2}", templateEnrol.Template_type, (templateEnrol.Template_data == null ? 0 : templateEnrol.Template_data.Length), nCompareResult);
        }

        /// <summary>
        /// Releases the designer components container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Designer-generated code

        /// <summary>
        /// Builds the layout; AcceptButton makes Enter trigger Check, and the Check button starts
        /// disabled until the constructor checks the default ID text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserExist));
            this._label1 = new System.Windows.Forms.Label();
            this._textBoxUserID = new System.Windows.Forms.TextBox();
            this._buttonCheck = new System.Windows.Forms.Button();
            this._labelResult = new System.Windows.Forms.Label();
            this._labelDbUserID = new System.Windows.Forms.Label();
            this._textBoxDbUserID = new System.Windows.Forms.TextBox();
            this._textBoxDbUserName = new System.Windows.Forms.TextBox();
            this._labelDbUserName = new System.Windows.Forms.Label();
            this._textBoxDbUserTemplateCount = new System.Windows.Forms.TextBox();
            this._labelDbUserTemplateCount = new System.Windows.Forms.Label();
            this._textBoxTemplate1 = new System.Windows.Forms.TextBox();
            this._labelTemplate1 = new System.Windows.Forms.Label();
            this._textBoxTemplate2 = new System.Windows.Forms.TextBox();
            this._labelTemplate2 = new System.Windows.Forms.Label();
            this._textBoxTemplate4 = new System.Windows.Forms.TextBox();
            this._labelTemplate4 = new System.Windows.Forms.Label();
            this._textBoxTemplate3 = new System.Windows.Forms.TextBox();
            this._labelTemplate3 = new System.Windows.Forms.Label();
            this._textBoxTemplate8 = new System.Windows.Forms.TextBox();
            this._labelTemplate8 = new System.Windows.Forms.Label();
            this._textBoxTemplate7 = new System.Windows.Forms.TextBox();
            this._labelTemplate7 = new System.Windows.Forms.Label();
            this._textBoxTemplate6 = new System.Windows.Forms.TextBox();
            this._labelTemplate6 = new System.Windows.Forms.Label();
            this._textBoxTemplate5 = new System.Windows.Forms.TextBox();
            this._labelTemplate5 = new System.Windows.Forms.Label();
            this._buttonCompareRightHand = new System.Windows.Forms.Button();
            this._textBoxRightLittle = new System.Windows.Forms.TextBox();
            this._labelRightLittle = new System.Windows.Forms.Label();
            this._textBoxRightRing = new System.Windows.Forms.TextBox();
            this._labelRightRing = new System.Windows.Forms.Label();
            this._textBoxRightMiddle = new System.Windows.Forms.TextBox();
            this._labelRightMiddle = new System.Windows.Forms.Label();
            this._textBoxRightIndex = new System.Windows.Forms.TextBox();
            this._labelRightIndex = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _label1
            // 
            this._label1.Location = new System.Drawing.Point(9, 13);
            this._label1.Name = "label1";
            this._label1.Size = new System.Drawing.Size(100, 14);
            this._label1.TabIndex = 0;
            this._label1.Text = "User ID:";
            this._label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxUserID
            // 
            this._textBoxUserID.Location = new System.Drawing.Point(116, 13);
            this._textBoxUserID.Name = "textBoxUserID";
            this._textBoxUserID.Size = new System.Drawing.Size(168, 20);
            this._textBoxUserID.TabIndex = 1;
            this._textBoxUserID.Text = "21445";
            this._textBoxUserID.TextChanged += new System.EventHandler(this.textBoxUserID_TextChanged);
            // 
            // _buttonCheck
            // 
            this._buttonCheck.Enabled = false;
            this._buttonCheck.Location = new System.Drawing.Point(116, 40);
            this._buttonCheck.Name = "buttonCheck";
            this._buttonCheck.Size = new System.Drawing.Size(168, 23);
            this._buttonCheck.TabIndex = 2;
            this._buttonCheck.Text = "Check";
            this._buttonCheck.UseVisualStyleBackColor = true;
            this._buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // _labelResult
            // 
            this._labelResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelResult.ForeColor = System.Drawing.Color.Red;
            this._labelResult.Location = new System.Drawing.Point(12, 78);
            this._labelResult.Name = "labelResult";
            this._labelResult.Size = new System.Drawing.Size(448, 91);
            this._labelResult.TabIndex = 3;
            this._labelResult.Text = "User does not exist !";
            this._labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelDbUserID
            // 
            this._labelDbUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDbUserID.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelDbUserID.Location = new System.Drawing.Point(16, 90);
            this._labelDbUserID.Name = "labelDbUserID";
            this._labelDbUserID.Size = new System.Drawing.Size(100, 17);
            this._labelDbUserID.TabIndex = 4;
            this._labelDbUserID.Text = "User ID:";
            this._labelDbUserID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxDbUserID
            // 
            this._textBoxDbUserID.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxDbUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxDbUserID.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxDbUserID.Location = new System.Drawing.Point(123, 90);
            this._textBoxDbUserID.Name = "textBoxDbUserID";
            this._textBoxDbUserID.ReadOnly = true;
            this._textBoxDbUserID.Size = new System.Drawing.Size(161, 20);
            this._textBoxDbUserID.TabIndex = 5;
            this._textBoxDbUserID.TabStop = false;
            // 
            // _textBoxDbUserName
            // 
            this._textBoxDbUserName.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxDbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxDbUserName.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxDbUserName.Location = new System.Drawing.Point(123, 116);
            this._textBoxDbUserName.Name = "textBoxDbUserName";
            this._textBoxDbUserName.ReadOnly = true;
            this._textBoxDbUserName.Size = new System.Drawing.Size(331, 20);
            this._textBoxDbUserName.TabIndex = 7;
            this._textBoxDbUserName.TabStop = false;
            // 
            // _labelDbUserName
            // 
            this._labelDbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDbUserName.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelDbUserName.Location = new System.Drawing.Point(16, 116);
            this._labelDbUserName.Name = "labelDbUserName";
            this._labelDbUserName.Size = new System.Drawing.Size(100, 17);
            this._labelDbUserName.TabIndex = 6;
            this._labelDbUserName.Text = "Name:";
            this._labelDbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxDbUserTemplateCount
            // 
            this._textBoxDbUserTemplateCount.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxDbUserTemplateCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxDbUserTemplateCount.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxDbUserTemplateCount.Location = new System.Drawing.Point(123, 142);
            this._textBoxDbUserTemplateCount.Name = "textBoxDbUserTemplateCount";
            this._textBoxDbUserTemplateCount.ReadOnly = true;
            this._textBoxDbUserTemplateCount.Size = new System.Drawing.Size(66, 20);
            this._textBoxDbUserTemplateCount.TabIndex = 9;
            this._textBoxDbUserTemplateCount.TabStop = false;
            this._textBoxDbUserTemplateCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _labelDbUserTemplateCount
            // 
            this._labelDbUserTemplateCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDbUserTemplateCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelDbUserTemplateCount.Location = new System.Drawing.Point(16, 142);
            this._labelDbUserTemplateCount.Name = "labelDbUserTemplateCount";
            this._labelDbUserTemplateCount.Size = new System.Drawing.Size(100, 17);
            this._labelDbUserTemplateCount.TabIndex = 8;
            this._labelDbUserTemplateCount.Text = "Template count:";
            this._labelDbUserTemplateCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate1
            // 
            this._textBoxTemplate1.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate1.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate1.Location = new System.Drawing.Point(123, 172);
            this._textBoxTemplate1.Name = "textBoxTemplate1";
            this._textBoxTemplate1.ReadOnly = true;
            this._textBoxTemplate1.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate1.TabIndex = 11;
            this._textBoxTemplate1.TabStop = false;
            // 
            // _labelTemplate1
            // 
            this._labelTemplate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate1.Location = new System.Drawing.Point(16, 172);
            this._labelTemplate1.Name = "labelTemplate1";
            this._labelTemplate1.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate1.TabIndex = 10;
            this._labelTemplate1.Text = "Template:";
            this._labelTemplate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate2
            // 
            this._textBoxTemplate2.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate2.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate2.Location = new System.Drawing.Point(123, 198);
            this._textBoxTemplate2.Name = "textBoxTemplate2";
            this._textBoxTemplate2.ReadOnly = true;
            this._textBoxTemplate2.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate2.TabIndex = 13;
            this._textBoxTemplate2.TabStop = false;
            // 
            // _labelTemplate2
            // 
            this._labelTemplate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate2.Location = new System.Drawing.Point(16, 198);
            this._labelTemplate2.Name = "labelTemplate2";
            this._labelTemplate2.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate2.TabIndex = 12;
            this._labelTemplate2.Text = "Template:";
            this._labelTemplate2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate4
            // 
            this._textBoxTemplate4.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate4.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate4.Location = new System.Drawing.Point(123, 250);
            this._textBoxTemplate4.Name = "textBoxTemplate4";
            this._textBoxTemplate4.ReadOnly = true;
            this._textBoxTemplate4.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate4.TabIndex = 17;
            this._textBoxTemplate4.TabStop = false;
            // 
            // _labelTemplate4
            // 
            this._labelTemplate4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate4.Location = new System.Drawing.Point(16, 250);
            this._labelTemplate4.Name = "labelTemplate4";
            this._labelTemplate4.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate4.TabIndex = 16;
            this._labelTemplate4.Text = "Template:";
            this._labelTemplate4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate3
            // 
            this._textBoxTemplate3.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate3.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate3.Location = new System.Drawing.Point(123, 224);
            this._textBoxTemplate3.Name = "textBoxTemplate3";
            this._textBoxTemplate3.ReadOnly = true;
            this._textBoxTemplate3.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate3.TabIndex = 15;
            this._textBoxTemplate3.TabStop = false;
            // 
            // _labelTemplate3
            // 
            this._labelTemplate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate3.Location = new System.Drawing.Point(16, 224);
            this._labelTemplate3.Name = "labelTemplate3";
            this._labelTemplate3.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate3.TabIndex = 14;
            this._labelTemplate3.Text = "Template:";
            this._labelTemplate3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate8
            // 
            this._textBoxTemplate8.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate8.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate8.Location = new System.Drawing.Point(123, 354);
            this._textBoxTemplate8.Name = "textBoxTemplate8";
            this._textBoxTemplate8.ReadOnly = true;
            this._textBoxTemplate8.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate8.TabIndex = 25;
            this._textBoxTemplate8.TabStop = false;
            // 
            // _labelTemplate8
            // 
            this._labelTemplate8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate8.Location = new System.Drawing.Point(16, 354);
            this._labelTemplate8.Name = "labelTemplate8";
            this._labelTemplate8.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate8.TabIndex = 24;
            this._labelTemplate8.Text = "Template:";
            this._labelTemplate8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate7
            // 
            this._textBoxTemplate7.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate7.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate7.Location = new System.Drawing.Point(123, 328);
            this._textBoxTemplate7.Name = "textBoxTemplate7";
            this._textBoxTemplate7.ReadOnly = true;
            this._textBoxTemplate7.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate7.TabIndex = 23;
            this._textBoxTemplate7.TabStop = false;
            // 
            // _labelTemplate7
            // 
            this._labelTemplate7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate7.Location = new System.Drawing.Point(16, 328);
            this._labelTemplate7.Name = "labelTemplate7";
            this._labelTemplate7.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate7.TabIndex = 22;
            this._labelTemplate7.Text = "Template:";
            this._labelTemplate7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate6
            // 
            this._textBoxTemplate6.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate6.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate6.Location = new System.Drawing.Point(123, 302);
            this._textBoxTemplate6.Name = "textBoxTemplate6";
            this._textBoxTemplate6.ReadOnly = true;
            this._textBoxTemplate6.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate6.TabIndex = 21;
            this._textBoxTemplate6.TabStop = false;
            // 
            // _labelTemplate6
            // 
            this._labelTemplate6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate6.Location = new System.Drawing.Point(16, 302);
            this._labelTemplate6.Name = "labelTemplate6";
            this._labelTemplate6.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate6.TabIndex = 20;
            this._labelTemplate6.Text = "Template:";
            this._labelTemplate6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxTemplate5
            // 
            this._textBoxTemplate5.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxTemplate5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxTemplate5.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxTemplate5.Location = new System.Drawing.Point(123, 276);
            this._textBoxTemplate5.Name = "textBoxTemplate5";
            this._textBoxTemplate5.ReadOnly = true;
            this._textBoxTemplate5.Size = new System.Drawing.Size(331, 20);
            this._textBoxTemplate5.TabIndex = 19;
            this._textBoxTemplate5.TabStop = false;
            // 
            // _labelTemplate5
            // 
            this._labelTemplate5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelTemplate5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelTemplate5.Location = new System.Drawing.Point(16, 276);
            this._labelTemplate5.Name = "labelTemplate5";
            this._labelTemplate5.Size = new System.Drawing.Size(100, 17);
            this._labelTemplate5.TabIndex = 18;
            this._labelTemplate5.Text = "Template:";
            this._labelTemplate5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _buttonCompareRightHand
            // 
            this._buttonCompareRightHand.Location = new System.Drawing.Point(123, 389);
            this._buttonCompareRightHand.Name = "buttonCompareRightHand";
            this._buttonCompareRightHand.Size = new System.Drawing.Size(168, 23);
            this._buttonCompareRightHand.TabIndex = 26;
            this._buttonCompareRightHand.Text = "Enrol && Compare right hand";
            this._buttonCompareRightHand.UseVisualStyleBackColor = true;
            this._buttonCompareRightHand.Click += new System.EventHandler(this.buttonCompareRightHand_Click);
            // 
            // _textBoxRightLittle
            // 
            this._textBoxRightLittle.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxRightLittle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxRightLittle.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxRightLittle.Location = new System.Drawing.Point(123, 493);
            this._textBoxRightLittle.Name = "textBoxRightLittle";
            this._textBoxRightLittle.ReadOnly = true;
            this._textBoxRightLittle.Size = new System.Drawing.Size(331, 20);
            this._textBoxRightLittle.TabIndex = 34;
            this._textBoxRightLittle.TabStop = false;
            // 
            // _labelRightLittle
            // 
            this._labelRightLittle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRightLittle.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelRightLittle.Location = new System.Drawing.Point(16, 493);
            this._labelRightLittle.Name = "labelRightLittle";
            this._labelRightLittle.Size = new System.Drawing.Size(100, 17);
            this._labelRightLittle.TabIndex = 33;
            this._labelRightLittle.Text = "Little:";
            this._labelRightLittle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxRightRing
            // 
            this._textBoxRightRing.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxRightRing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxRightRing.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxRightRing.Location = new System.Drawing.Point(123, 467);
            this._textBoxRightRing.Name = "textBoxRightRing";
            this._textBoxRightRing.ReadOnly = true;
            this._textBoxRightRing.Size = new System.Drawing.Size(331, 20);
            this._textBoxRightRing.TabIndex = 32;
            this._textBoxRightRing.TabStop = false;
            // 
            // _labelRightRing
            // 
            this._labelRightRing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRightRing.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelRightRing.Location = new System.Drawing.Point(16, 467);
            this._labelRightRing.Name = "labelRightRing";
            this._labelRightRing.Size = new System.Drawing.Size(100, 17);
            this._labelRightRing.TabIndex = 31;
            this._labelRightRing.Text = "Ring:";
            this._labelRightRing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxRightMiddle
            // 
            this._textBoxRightMiddle.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxRightMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxRightMiddle.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxRightMiddle.Location = new System.Drawing.Point(123, 441);
            this._textBoxRightMiddle.Name = "textBoxRightMiddle";
            this._textBoxRightMiddle.ReadOnly = true;
            this._textBoxRightMiddle.Size = new System.Drawing.Size(331, 20);
            this._textBoxRightMiddle.TabIndex = 30;
            this._textBoxRightMiddle.TabStop = false;
            // 
            // _labelRightMiddle
            // 
            this._labelRightMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRightMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelRightMiddle.Location = new System.Drawing.Point(16, 441);
            this._labelRightMiddle.Name = "labelRightMiddle";
            this._labelRightMiddle.Size = new System.Drawing.Size(100, 17);
            this._labelRightMiddle.TabIndex = 29;
            this._labelRightMiddle.Text = "Middle:";
            this._labelRightMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textBoxRightIndex
            // 
            this._textBoxRightIndex.BackColor = System.Drawing.Color.NavajoWhite;
            this._textBoxRightIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBoxRightIndex.ForeColor = System.Drawing.Color.DimGray;
            this._textBoxRightIndex.Location = new System.Drawing.Point(123, 415);
            this._textBoxRightIndex.Name = "textBoxRightIndex";
            this._textBoxRightIndex.ReadOnly = true;
            this._textBoxRightIndex.Size = new System.Drawing.Size(331, 20);
            this._textBoxRightIndex.TabIndex = 28;
            this._textBoxRightIndex.TabStop = false;
            // 
            // _labelRightIndex
            // 
            this._labelRightIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelRightIndex.ForeColor = System.Drawing.SystemColors.ControlText;
            this._labelRightIndex.Location = new System.Drawing.Point(16, 415);
            this._labelRightIndex.Name = "labelRightIndex";
            this._labelRightIndex.Size = new System.Drawing.Size(100, 17);
            this._labelRightIndex.TabIndex = 27;
            this._labelRightIndex.Text = "Index:";
            this._labelRightIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserExist
            // 
            this.AcceptButton = this._buttonCheck;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(201)))), ((int)(((byte)(162)))));
            this.ClientSize = new System.Drawing.Size(466, 525);
            this.Controls.Add(this._textBoxRightLittle);
            this.Controls.Add(this._labelRightLittle);
            this.Controls.Add(this._textBoxRightRing);
            this.Controls.Add(this._labelRightRing);
            this.Controls.Add(this._textBoxRightMiddle);
            this.Controls.Add(this._labelRightMiddle);
            this.Controls.Add(this._textBoxRightIndex);
            this.Controls.Add(this._labelRightIndex);
            this.Controls.Add(this._buttonCompareRightHand);
            this.Controls.Add(this._textBoxTemplate8);
            this.Controls.Add(this._labelTemplate8);
            this.Controls.Add(this._textBoxTemplate7);
            this.Controls.Add(this._labelTemplate7);
            this.Controls.Add(this._textBoxTemplate6);
            this.Controls.Add(this._labelTemplate6);
            this.Controls.Add(this._textBoxTemplate5);
            this.Controls.Add(this._labelTemplate5);
            this.Controls.Add(this._textBoxTemplate4);
            this.Controls.Add(this._labelTemplate4);
            this.Controls.Add(this._textBoxTemplate3);
            this.Controls.Add(this._labelTemplate3);
            this.Controls.Add(this._textBoxTemplate2);
            this.Controls.Add(this._labelTemplate2);
            this.Controls.Add(this._textBoxTemplate1);
            this.Controls.Add(this._labelTemplate1);
            this.Controls.Add(this._textBoxDbUserTemplateCount);
            this.Controls.Add(this._labelDbUserTemplateCount);
            this.Controls.Add(this._textBoxDbUserName);
            this.Controls.Add(this._labelDbUserName);
            this.Controls.Add(this._textBoxDbUserID);
            this.Controls.Add(this._labelDbUserID);
            this.Controls.Add(this._labelResult);
            this.Controls.Add(this._buttonCheck);
            this.Controls.Add(this._textBoxUserID);
            this.Controls.Add(this._label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserExist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check if user exists";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
