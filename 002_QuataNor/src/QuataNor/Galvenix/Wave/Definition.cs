/*
 * Holds one biometric template slot per finger type and converts the set between enrollment
 * replies, a length-prefixed byte stream and user database records. Each WaveTemplate packs its
 * finger type into the high nibble of Info, a PkLite flag into bit 3 and its finger status into
 * the low three bits, and keeps template bytes only while the status is Safe. WaveTemplates
 * creates its slots in enum order and finds them by fixed list position. SetEnrollmentResult and
 * FromBytes first reset every slot to None, then fill the matching ones. ToBytes writes the same
 * record layout that CheckBytes validates and FromBytes parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

namespace QuataNor.Galvenix.Wave
{
    public class WaveTemplate
    {
        /// <summary>
        /// Packed flags byte: bits 4 to 7 hold the finger type, bit 3 the PkLite flag and bits 0 to
        /// 2 the finger status. It is written as-is into each serialized record.
        /// </summary>
        public byte Info { get; set; }
        /// <summary>
        /// Raw template bytes; the FingerStatus setter sets this to null whenever the status is
        /// anything other than Safe.
        /// </summary>
        public byte[] Template { get; set; }

        // ---

        internal WaveTemplate(FingerType ft)
        {
            Info = 0;
            FingerType = ft;
            FingerStatus = FingerStatus.None;
        }

        internal FingerType FingerType
        {
            get
            {
                // Decodes the high nibble; a value that is not a defined FingerType member reads
                // back as None.
                int bData = (Info >> 4) & 0x0F;
                if (Enum.IsDefined(typeof(FingerType), bData))
                {
                    return (FingerType)bData;
                }

                return FingerType.None;
            }
            set
            {
                byte bTmp = (byte)value;
                Info |= (byte)((bTmp << 4) & 0xF0);
                if (FingerType == FingerType)
                    FingerStatus = FingerStatus.None;
            }
        }

        internal bool IsPkLite
        {
            get
            {
                // Bit 3 marks a template from a PkLite device; PrepareRecord uses it to choose the
                // template type.
                return ((Info & 0x08) != 0);
            }
        }

        internal FingerStatus FingerStatus
        {
            get
            {
                // Only the low three bits are read, so bit 3 (the PkLite flag) never leaks into
                // the status.
                int bData = Info & 0x07;
                if (Enum.IsDefined(typeof(FingerStatus), bData))
                {
                    return (FingerStatus)bData;
                }

                return FingerStatus.None;
            }
            set
            {
                byte bTmp = (byte)value;
                // Clearing the whole low nibble also clears the PkLite bit before the new status
                // is written.
                Info &= 0xF0;
                Info |= (byte)(bTmp & 0x0F);
                // Dropping the bytes here keeps template data tied to a Safe status; SetTemplate
                // relies on this to discard data for other statuses.
                if (FingerStatus != FingerStatus.Safe)
                    Template = null;
            }
        }
    }

    public class WaveTemplates
    {
        public List<WaveTemplate> Templates { get; set; }

        public WaveTemplates()
        {
            Templates = new List<WaveTemplate>();

            // Creates one slot per FingerType except None; GetTemplateByFingerType assumes these
            // positions.
            foreach (FingerType ft in Enum.GetValues(typeof(FingerType)))
            {
                if (ft != FingerType.None)
                    Templates.Add(new WaveTemplate(ft));
            }
        }

        internal bool SetEnrollmentResult(Biofinger_enroll_final_result reply)
        {
            // Every slot is reset first, so fingers missing from the reply end up with status
            // None.
            ClearTemplates();
            bool bRetVal = false;
            if (reply != null && reply.Fp_templates != null && reply.Fp_templates.Count >= 1)
            {
                bool bDefined = false;
                foreach (User_templates ut in reply.Fp_templates)
                {
                    bDefined = true;
                    try
                    {
                        // The cast is guarded; if it throws, the exception is logged and bDefined
                        // stays true.
                        bDefined = Enum.IsDefined(typeof(FingerType), (int)ut.Template_number);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }

                    // Any reply status other than bandaged or safe is treated as Amputated.
                    FingerStatus fs = FingerStatus.Amputated;
                    if (ut.Finger_status == Biofinger_status.bandaged)
                        fs = FingerStatus.Bandaged;
                    else if (ut.Finger_status == Biofinger_status.safe)
                        fs = FingerStatus.Safe;

                    if (bDefined)
                    if (SetTemplate((FingerType)ut.Template_number, fs,
                        ut.Template_data))
                        bRetVal = true;
                }
            }
            
            // True when at least one finger was stored as Safe with usable template data.
            return bRetVal;
        }

        internal void SetTemplate(Finger finger)
        {
            SetTemplate(finger.FingerType, finger.FingerStatus, finger.Template);
        }

        private bool SetTemplate(FingerType type, FingerStatus status, byte[] template)
        {
            WaveTemplate wTmp = GetTemplateByFingerType(type);
            if (wTmp == null)
                return false;

            if (status == FingerStatus.Safe)
            {
                // A Safe finger needs at least 20 template bytes; shorter or missing data
                // downgrades it to Amputated and discards it.
                if (template == null || template.Length < 20)
                    status = FingerStatus.Amputated;
            }

            if (status == FingerStatus.Safe)
            {
                // Copies the caller's buffer so that later changes to it do not affect the stored
                // template.
                wTmp.Template = new byte[template.Length];
                Buffer.BlockCopy(template, 0, wTmp.Template, 0, wTmp.Template.Length);
            }
            else
                wTmp.Template = null;
            wTmp.FingerStatus = status;

            return (status == FingerStatus.Safe);
        }

        private WaveTemplate GetTemplateByFinger(Finger finger)
        {
            return GetTemplateByFingerType(finger.FingerType);
        }

        private WaveTemplate GetTemplateByFingerType(FingerType type)
        {
            int iIndex = -1;

            // Maps each finger to its slot index; other types give -1 and return null, as does a
            // list shorter than the index.
            if (type == FingerType.LeftPinky) iIndex = 0;
            else if (type == FingerType.LeftRing) iIndex = 1;
            else if (type == FingerType.LeftMiddle) iIndex = 2;
            else if (type == FingerType.LeftIndex) iIndex = 3;
            else if (type == FingerType.RightPinky) iIndex = 4;
            else if (type == FingerType.RightRing) iIndex = 5;
            else if (type == FingerType.RightMiddle) iIndex = 6;
            else if (type == FingerType.RightIndex) iIndex = 7;

            if (iIndex < 0 || iIndex >= Templates.Count)
                return null;

            return Templates[iIndex];
        }

        public byte[] ToBytes()
        {
            // First pass sizes the output: each slot whose status is not None takes 3 header bytes
            // plus its template length.
            ushort uTotal = 0;
            foreach (WaveTemplate wt in Templates)
            {
                if (wt.FingerStatus != FingerStatus.None)
                {
                    uTotal += 3;
                    if (wt != null && wt.Template != null && wt.Template.Length != 0)
                        uTotal += (ushort)wt.Template.Length;
                }
            }

            byte[] bData = new byte[uTotal];
            ushort uPos = 0;

            foreach (WaveTemplate wt in Templates)
            {
                if (wt.FingerStatus != FingerStatus.None)
                {
                    // Record length counts the Info byte plus the template, so a 400-byte template
                    // gives 401, written big-endian as 0x01 0x91.
                    uTotal = 1;
                    if (wt != null && wt.Template != null && wt.Template.Length != 0)
                        uTotal += (ushort)wt.Template.Length;

                    bData[uPos] = (byte)((uTotal >> 8) & 0xFF);
                    bData[uPos + 1] = (byte)(uTotal & 0xFF);

                    bData[uPos + 2] = wt.Info;

                    // The global PkLite setting sets bit 3 only in the output byte; the stored
                    // Info is left unchanged.
                    if (Services.Service._bWaveEnrolmentPkLite)
                        bData[uPos + 2] = (byte) (wt.Info | 0x08);

                    if (uTotal > 1)
                        Buffer.BlockCopy(wt.Template, 0, bData, uPos + 3, uTotal - 1);

                    // Advances past the 2-byte length plus the counted bytes; for 401 that is 403
                    // bytes.
                    uPos = (ushort)(uPos + uTotal + 2);
                }
            }

            return bData;
        }

        private void ClearTemplates()
        {
            foreach (WaveTemplate wt in Templates)
            {
                wt.FingerStatus = FingerStatus.None;
            }
        }

        private bool CheckBytes(byte[] byteData)
        {
            // The smallest valid stream is a single record of 3 bytes: a length of 1 followed by
            // one Info byte.
            if (byteData == null || byteData.Length < 3)
                return false;

            int iTotal = 0;
            ushort uTemplateSize;

            for (int i = 0; i < byteData.Length; )
            {
                // Read size of template; a record holds at least its Info byte:
                if (i + 1 >= byteData.Length)
                    return false;
                // Length is big-endian; a zero length would never advance the loop and is
                // rejected.
                uTemplateSize = (ushort)((byteData[i] << 8) & 0xFF00);
                uTemplateSize |= byteData[i + 1];
                if (uTemplateSize == 0)
                    return false;

                // Jump to next template:
                i = i + uTemplateSize + 2;
                // The stream is valid only if the records end exactly at the array end; leftover
                // or overrunning bytes fail.
                iTotal += uTemplateSize + 2;

                // Prevent data corruption:
                if (i > byteData.Length)
                    return false;
            }

            // If total parse == total bytes, ok
            if (iTotal != byteData.Length)
                return false;

            return true;
        }

        public bool FromBytes(byte[] byteData)
        {
            // Clearing before validating means a rejected stream still leaves every slot at None.
            ClearTemplates();

            if (!CheckBytes(byteData))
                return false;

            int iPos = 0;
            ushort uTemplateSize;
            // Scratch template used only to decode the finger type from each record's Info byte.
            WaveTemplate wTmp = new WaveTemplate(FingerType.None);
            WaveTemplate wTmp2;
            bool bRetVal = false;

            while (iPos < byteData.Length)
            {
                // Read size of template:
                uTemplateSize = (ushort)((byteData[iPos] << 8) & 0xFF00);
                uTemplateSize |= byteData[iPos + 1];

                // Read type of template:
                wTmp.Info = byteData[iPos + 2];

                wTmp2 = GetTemplateByFingerType(wTmp.FingerType);
                if (wTmp2 != null)
                {
                    // Copying Info sets the slot's status directly and does not go through the
                    // FingerStatus setter, so no template is cleared here.
                    wTmp2.Info = wTmp.Info;
                    // Read actual template:
                    if (uTemplateSize > 20 && wTmp2.FingerStatus == FingerStatus.Safe)
                    {
                        // A length above 20 means at least 20 template bytes follow the Info byte,
                        // matching the minimum that SetTemplate accepts.
                        wTmp2.Template = new byte[uTemplateSize - 1];
                        Buffer.BlockCopy(byteData, iPos + 3, wTmp2.Template, 0, uTemplateSize - 1);

                        bRetVal = true;
                    }
                    else
                    {
                        // A record with no usable template keeps a Bandaged status and otherwise
                        // falls back to None.
                        if (wTmp2.FingerStatus != FingerStatus.Bandaged)
                            wTmp2.FingerStatus = FingerStatus.None;
                    }
                }

                // Jump to next template:
                iPos = iPos + uTemplateSize + 2;
            }

            // True when at least one Safe template was loaded.
            return bRetVal;
        }

        /// <summary>
        /// Appends every Safe template of at least 5 bytes to record.Templates, creating the list
        /// if it is null.
        /// </summary>
        public bool PrepareRecord(string id, string terminal_ip, User_DB_record record, bool bOneRecordOnly)
        {
            User_templates ut;

            foreach (WaveTemplate wt in Templates)
            {
                if (wt.FingerType != FingerType.None &&
                    wt.FingerStatus == FingerStatus.Safe &&
                    wt.Template != null && wt.Template.Length >= 5)
                {
                    ut = new User_templates();

                    // The finger type's enum value becomes the reply template number.
                    ut.Template_number = (sbyte)wt.FingerType;

                    // bug in PK Lite firmware for "unused fingers"
                    if (ut.Template_number > 6 && ut.Template_number < 11)
                        ut.Template_number = (sbyte)(10 - (ut.Template_number - 7));

                    ut.Finger_status = Biofinger_status.safe;
                    if (wt.Template != null && wt.Template.Length != 0)
                    {
                        ut.Template_data = new byte[wt.Template.Length];
                        // Bit 3 of Info chooses between the PkLite and the other template type.
                        ut.Template_type = wt.IsPkLite ? Biofinger_template_type.pk_lite : Biofinger_template_type.f2_pc_pk;
                        Buffer.BlockCopy(wt.Template, 0, ut.Template_data, 0, wt.Template.Length);
                    }

                    if (record.Templates == null)
                        record.Templates = new List<User_templates>();

                    record.Templates.Add(ut);
                }
            }

            if (bOneRecordOnly && !string.IsNullOrWhiteSpace(id) && !string.IsNullOrWhiteSpace((terminal_ip)))
            {
                Services.Service.TraceTemplates(string.Format("{0}_{1}", id, terminal_ip.Replace('.', '-')), null, record.Templates, true);
            }

            // Counts every entry in the record, including any that were already there before this
            // call.
            return (record.Templates != null && record.Templates.Count > 0);
        }
    }
}
