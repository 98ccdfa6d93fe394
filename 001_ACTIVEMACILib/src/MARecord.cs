/*
 * Collects one user record for a COM client: a record id, a duplicate-template-detection setting,
 * ten biometric template slots and an ordered list of named user data fields. Add and Remove calls
 * fill or clear slots by position, and each template's byte length is checked against its format.
 * AddUserData only appends name and value pairs. GetParam reads single values back. For FULLRECORD
 * it runs BuildRecord, which turns slots and fields into a Morpho.MorphoAccess.Maci Record and
 * converts each field value to bytes through ConvertUserData. Rejected input is reported through
 * MACIExceptionFactory, mostly as E_INVALIDARG.
 */
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System;

using Morpho.MorphoAccess.Maci;

using System.Text;
using System.Linq;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    [ProgId("ACTIVE_MACILib.MARecord"), Guid("BD7E3E65-7D36-45A5-B86E-2FA853A9A738")]
    public class MARecord : IMARecord, System.IDisposable
    {
        /// <summary>
        /// Valid positions are 0 to 9; the PKn names in GetParam rely on a position being a single
        /// digit.
        /// </summary>
        internal const int MAX_NB_BIODATA = 10;

        /// <summary>
        /// Inclusive byte-length limits: V2 templates 16 to 256 bytes, V3 exactly 512, V4 342 to
        /// 582, as checked in AddBiometricData.
        /// </summary>
        internal const int PKCOMPV2_MINSIZE = 16;
        internal const int PKCOMPV2_MAXSIZE = 256;
        internal const int PKMAT_SIZE = 512;
        internal const int PKFVP_MINSIZE = 342;
        internal const int PKFVP_MAXSIZE = 582;

        /// <summary>
        /// A list rather than a dictionary, so GetUserData indexes follow insertion order and every
        /// copy of a repeated field name is kept.
        /// </summary>
        private List<KeyValuePair<string, object>> mUserDataList;

        private string mRecordId = "";
        /// <summary>
        /// Defaults to NO, so a new record does not request duplicate detection until SetParam gets
        /// NOCHECKONTEMPLATE set to false.
        /// </summary>
        private DuplicateTemplateDetection mDuplicateDetection = DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_NO;
        /// <summary>
        /// Key holds the template format as an int and Value holds the caller's byte array. A
        /// default slot has a null Value, and BuildRecord and GetParam treat that slot as empty.
        /// </summary>
        private KeyValuePair<int, object>[] mBioDataArray;


        public MARecord()
        {
            this.mUserDataList = new List<KeyValuePair<string, object>>();
            this.Clean();
        }

        ~MARecord()
        {
            // The finalizer and Dispose run the same cleanup, then force a full collection and
            // wait for pending finalizers.
            Dispose(false);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// The disposing flag is not consulted; both paths drop the list and the slot array.
        /// Afterwards, calls that touch mUserDataList, such as AddUserData or GetParam NBUSERDATA,
        /// report E_INVALIDARG.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (this.mUserDataList != null)
            {
                this.mUserDataList.Clear();
                this.mUserDataList = null;
            }

            if (this.mBioDataArray != null)
            {
                this.mBioDataArray = null;
            }
        }

        [ComVisible(true), DispId(9)]
        void IMARecord.AddBiometricData(object BioData, short Position, int TemplateType)
        {
            AddBiometricData(BioData, Position, TemplateType);
        }

        [ComVisible(true), DispId(1)]
        void IMARecord.AddFinger(object PK, short Position)
        {
            AddFinger(PK, Position);
        }

        [ComVisible(true), DispId(3)]
        void IMARecord.AddUserData(string FieldName, object Data)
        {
            AddUserData(FieldName, Data);
        }

        [ComVisible(true), DispId(7)]
        void IMARecord.Clean()
        {
            Clean();
        }

        [ComVisible(true), DispId(8)]
        void IMARecord.ConvertToPKMat(object PKin, ref object PKout)
        {
            ConvertToPKMat(PKin, ref PKout);
        }

        [ComVisible(true), DispId(4)]
        void IMARecord.GetParam(string ParamName, ref object Value)
        {
            GetParam(ParamName, ref Value);
        }

        [ComVisible(true), DispId(6)]
        void IMARecord.GetUserData(short DataIndex, ref string FieldName, ref object Value)
        {
            GetUserData(DataIndex, ref FieldName, ref Value);
        }

        [ComVisible(true), DispId(2)]
        void IMARecord.RemoveFinger(short Position)
        {
            RemoveFinger(Position);
        }

        [ComVisible(true), DispId(5)]
        void IMARecord.SetParam(string ParamName, object Value)
        {
            SetParam(ParamName, Value);
        }


        public void AddBiometricData(object BioData, short Position, int TemplateType)
        {
            // Null is rejected before the cast. A value that is not a byte array, such as a
            // string, fails the cast and is rejected as well.
            if (BioData == null)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            byte[] bytes;
            try
            {
                bytes = (byte[])BioData;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                return;
            }
            if (Position < 0 || Position >= MAX_NB_BIODATA)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            // Only formats V2, V3 and V4 have their length checked; any other TemplateType is
            // stored at any length. For example, a 300-byte array is refused as V2 because it is
            // over 256, and refused as V4 because it is under 342.
            if (TemplateType == Convert.ToInt32(BioDataFormat.BIO_DATA_FORMAT_V2))
            {
                if (bytes.Length > PKCOMPV2_MAXSIZE || bytes.Length < PKCOMPV2_MINSIZE)
                {
                    MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                }
            }
            if (TemplateType == Convert.ToInt32(BioDataFormat.BIO_DATA_FORMAT_V3) && bytes.Length != PKMAT_SIZE)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            if (TemplateType == Convert.ToInt32(BioDataFormat.BIO_DATA_FORMAT_V4))
            {
                if (bytes.Length > PKFVP_MAXSIZE || bytes.Length < PKFVP_MINSIZE)
                {
                    MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                }
            }
            // Overwrites whatever the slot held. The caller's array object itself is stored, not a
            // copy.
            this.mBioDataArray[(int)Position] = new KeyValuePair<int, object>(TemplateType, BioData);
        }

        public void AddFinger(object PK, short Position)
        {
            if (PK == null)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            byte[] bytes;
            try
            {
                bytes = (byte[])PK;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                return;
            }
            if (Position < 0 || Position >= MAX_NB_BIODATA)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            // The format is inferred from the length. Exactly 512 bytes is stored as V3 and any
            // length up to 256 is stored as V2. Lengths from 257 to 511 and above 512 are refused.
            // No lower bound applies here, so even an empty array is stored as V2.
            if (bytes.Length == PKMAT_SIZE)
            {
                this.mBioDataArray[(int)Position] = new KeyValuePair<int, object>(Convert.ToInt32(BioDataFormat.BIO_DATA_FORMAT_V3), PK);
                return;
            }
            if (bytes.Length <= PKCOMPV2_MAXSIZE)
            {
                this.mBioDataArray[(int)Position] = new KeyValuePair<int, object>(Convert.ToInt32(BioDataFormat.BIO_DATA_FORMAT_V2), PK);
                return;
            }
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
        }

        public void AddUserData(string FieldName, object Data)
        {
            // Only the name length is checked at this point. The value's type is checked later,
            // when BuildRecord converts it, so an unsupported value is accepted here and fails
            // only on a FULLRECORD read.
            if (FieldName.Length > MADB.MAX_FIELD_NAME_LENGTH)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            try
            {
                // Appends even when the name already exists; the count grows and GetUserData
                // returns both entries.
                this.mUserDataList.Add(new KeyValuePair<string, object>(FieldName, Data));
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
        }

        /// <summary>
        /// Builds a new Record from the current state on every call. Nothing is cached, so later
        /// changes appear in the next FULLRECORD read.
        /// </summary>
        private Record BuildRecord()
        {
            Record result;
            try
            {
                Record Record = new Record(this.mRecordId, this.mDuplicateDetection);
                // Templates are added in position order, skipping empty slots. Each one is tagged
                // as minutiae and keeps the format stored in its slot.
                for (int i = 0; i < MAX_NB_BIODATA; i++)
                {
                    if (this.mBioDataArray[i].Value != null)
                    {
                        // Casting back to byte[] holds because both Add methods store only values
                        // that already passed that cast.
                        Morpho.MorphoAccess.Maci.ByteVector bytesCollection = new ByteVector((ICollection)(byte[])this.mBioDataArray[i].Value);
                        BioDataFormat bioDataFormat = (BioDataFormat)this.mBioDataArray[i].Key;
                        Record.AddBioData(new BioData(bytesCollection, BioDataType.BIO_DATA_TYPE_MINUTIAE, bioDataFormat));
                    }
                }
                // Fields are passed in insertion order, so a repeated name reaches
                // SetUserDataField once for each entry.
                foreach (KeyValuePair<string, object> current in this.mUserDataList)
                {
                    Record.SetUserDataField(current.Key, ConvertUserData(current.Value));
                }
                result = Record;
            }
            catch
            {
                // Any failure while building, including a value that ConvertUserData rejects with
                // E_INVALIDARG, reaches the caller as E_FAIL.
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_FAIL, "");
                result = new Record();
            }
            return result;
        }

        public void Clean()
        {
            // Only the slots are reset. The user data list, the record id and the detection
            // setting survive Clean.
            this.mBioDataArray = new KeyValuePair<int, object>[MAX_NB_BIODATA];
        }

        public void ConvertToPKMat(object PKin, ref object PKout)
        {
            // Reports E_NOTIMPL and never writes PKout.
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        private ByteVector ConvertUserData(object Data)
        {
            byte[] bytes;
            // Chooses a byte encoding by TypeCode. Null has TypeCode.Empty, and types without a
            // case, such as Int64, Double, Decimal and DateTime, also fall into default, where
            // only String is accepted.
            switch (Convert.GetTypeCode(Data))
            {
                default:
                    if (Convert.GetTypeCode(Data) != TypeCode.String)
                    {
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                        return new ByteVector();
                    }
                    // ISO-8859-1 uses one byte per character, so "AB" becomes 0x41 0x42.
                    bytes = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(Convert.ToString(Data));
                    break;

                // TypeCode.Object covers arrays and other objects; only a byte[] passes the cast,
                // and it is used as is.
                case TypeCode.Object:
                    try
                    {
                        bytes = (byte[])Data;
                    }
                    catch
                    {
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                        return new ByteVector();
                    }
                    break;

                case TypeCode.DBNull:
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                    MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                    return new ByteVector();

                case TypeCode.Boolean:
                    // BitConverter follows the machine's byte order. On a little-endian machine,
                    // Int32 258 becomes 02 01 00 00, Int16 258 becomes 02 01, and a bool becomes
                    // the single byte 01 or 00.
                    bytes = BitConverter.GetBytes(Convert.ToBoolean(Data));
                    break;

                case TypeCode.Byte:
                    bytes = new byte[]
                {
                    (byte)Data
                };
                    break;

                case TypeCode.Int16:
                    bytes = BitConverter.GetBytes(Convert.ToInt16(Data));
                    break;

                case TypeCode.Int32:
                    bytes = BitConverter.GetBytes(Convert.ToInt32(Data));
                    break;
            }
            ByteVector result;
            try
            {
                result = new ByteVector((ICollection)bytes);
            }
            catch
            {
                // A failure while building the ByteVector from the bytes is reported as
                // E_OUTOFMEMORY.
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_OUTOFMEMORY, "");
                result = new ByteVector();
            }
            return result;
        }

        public void GetParam(string ParamName, ref object Value)
        {
            // Exact names are matched first; any other name is tried as a PK slot name below.
            switch (ParamName)
            {
                case "NOCHECKONTEMPLATE":
                    try
                    {
                        // Returns byte 1 when detection is off (NO) and 0 when it is active, the
                        // same sense as the boolean SetParam takes.
                        Value = Convert.ToByte(this.mDuplicateDetection == DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_NO);
                    }
                    catch
                    {
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                    }
                    return;
                case "RECORDID":
                    try
                    {
                        Value = this.mRecordId;
                    }
                    catch
                    {
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                    }
                    return;
                case "NBUSERDATA":
                    try
                    {
                        Value = this.mUserDataList.Count;
                    }
                    catch
                    {
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                    }
                    return;
                case "FULLRECORD":
                    // Value receives a Record object, not a byte array.
                    Value = this.BuildRecord();
                    return;
            }
            // PKn returns the bytes in slot n and PKnType returns that slot's format number, where
            // n is one digit from 0 to 9. For example, "PK3Type" leaves the text "3Type", which
            // has length 5, so the code reads the Key of slot 3.
            if (ParamName.StartsWith("PK",StringComparison.CurrentCulture))
            {
                string text = ParamName.Substring(2);
                if (text.Length == 1)
                {
                    int num = Convert.ToInt32(text);
                    try
                    {
                        // An empty slot leaves Value untouched, so the caller gets back whatever
                        // it passed in.
                        if (this.mBioDataArray[num].Value != null)
                        {
                            Value = (byte[])this.mBioDataArray[num].Value;
                        }
                        return;
                    }
                    catch
                    {
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                        return;
                    }
                }
                if (text.Length == 5 && text.EndsWith("Type", StringComparison.CurrentCulture))
                {
                    int num = Convert.ToInt32(text.Substring(0, 1));
                    try
                    {
                        if (this.mBioDataArray[num].Value != null)
                        {
                            Value = this.mBioDataArray[num].Key;
                        }
                        return;
                    }
                    catch
                    {
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                        return;
                    }
                }
                // Any other name that starts with PK is refused; for example, "PK10" leaves "10",
                // which has length 2.
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                return;
            }
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
        }

        public void GetUserData(short DataIndex, ref string FieldName, ref object Value)
        {
            // An index outside the list also fails inside the try, in ElementAt, and is reported
            // as E_INVALIDARG. Indexes count from 0 in insertion order.
            if (DataIndex > this.mUserDataList.Count)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            try
            {
                KeyValuePair<string, object> keyValuePair = Enumerable.ElementAt<KeyValuePair<string, object>>(this.mUserDataList, (int)DataIndex);
                FieldName = keyValuePair.Key;
                Value = keyValuePair.Value;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
        }

        public void RemoveFinger(short Position)
        {
            // Positions of 10 or more are refused, and a negative position is ignored without
            // error.
            if (Position >= MAX_NB_BIODATA)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
            if (Position >= 0)
            {
                // A default entry has a null Value, so BuildRecord and GetParam treat the slot as
                // empty.
                this.mBioDataArray[(int)Position] = default(KeyValuePair<int, object>);
            }
        }

        public void SetParam(string ParamName, object Value)
        {
            switch (ParamName)
            {
                case "NOCHECKONTEMPLATE":
                    {
                        bool noCheck;
                        try
                        {
                            // Convert.ToBoolean accepts bools, numbers (non-zero is true) and the
                            // strings "True" or "False". True keeps detection off and false turns
                            // it on.
                            noCheck = Convert.ToBoolean(Value);
                        }
                        catch
                        {
                            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                            return;
                        }
                        this.mDuplicateDetection = (noCheck ? DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_NO : DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_ACTIVE);
                        return;
                    }
                case "RECORDID":
                    {
                        string recordId;
                        try
                        {
                            // Convert.ToString turns a null Value into an empty string, which
                            // passes the length check and clears the id.
                            recordId = Convert.ToString(Value);
                        }
                        catch
                        {
                            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                            return;
                        }
                        // An id whose length equals MADB.MAX_USERID_SIZE is accepted; only longer
                        // ids are refused.
                        if ((ulong)((long)recordId.Length) > MADB.MAX_USERID_SIZE)
                        {
                            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                            return;
                        }
                        this.mRecordId = recordId;
                        return;
                    }
            }
            // Only NOCHECKONTEMPLATE and RECORDID can be set. NBUSERDATA, FULLRECORD and the PK
            // names can only be read.
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
        }
    }
}
