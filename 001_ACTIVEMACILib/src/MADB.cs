using System;

using Morpho.MorphoAccess.Maci;



namespace ACTIVE_MACILib
{
    /// <summary> This MADB class contains the management methods for the creation of a Minutiae database.</summary>

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("2E9D2D26-C23F-41DA-BB63-E3E24CB09452")]
    [System.Runtime.InteropServices.ProgId("ACTIVE_MACILib.MADB")]
    public class MADB : IMADB
    {
        #region Defines

        // Max length of a field name
        internal static short MAX_FIELD_NAME_LENGTH = 7;

        // Max size of a field content
        internal static short MAX_FIELD_SIZE = 128;

        // Max length of an UserId
        internal static uint MAX_USERID_SIZE = 24;
        #endregion
        #region Private variables

        // Identifier of the DB
        // Value is between 0 and 4
        //
        private Int16 mDBId;

        // version of the MA board
        private int mMAVersion;

        // Unit type of MorphoAccess
        private Int16 mMAType;

        // true if the DB is created. No more changes are allowed in the structure
        private bool mIsCreated;

        // true if the DB is saved. No more addition of records is allowed
        private bool mIsSaved;

        // Number of added dbFields
        private uint mNbAddedFields;

        // Max number of persons in the base
        private int mNbPersonInBase;

        // Number of persons already added in the base
        private int mNbPersonAdded;

        /// <summary>
        /// Field layout of the database, replaced by Reset. Its field count must equal
        /// mNbAddedFields for Create to succeed.
        /// </summary>
        Morpho.MorphoAccess.Maci.DatabaseFormat mDataBaseFormat;

        /// <summary>
        /// Records accepted by AddRecord, replaced by Reset.
        /// </summary>
        Morpho.MorphoAccess.Maci.RecordSet mRecordSet;

        #endregion

        #region IMADB Members
        /// <summary>
        /// These explicit members only forward to the public methods. The DispId values are what
        /// late-bound COM clients call by, so renumbering them breaks those callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.AddField(string FieldName, Int16 FieldSize, Int32 Private)
        {
            AddField(FieldName, FieldSize, Private);
        }

        [System.Runtime.InteropServices.DispId(6), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.AddRecord(IMARecord PersonRec)
        {
            AddRecord(PersonRec);
        }

        [System.Runtime.InteropServices.DispId(2), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.Create()
        {
            Create();
        }

        [System.Runtime.InteropServices.DispId(7), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.GetDataBaseField(Int16 FieldIndex, ref string FieldName, ref Int16 FieldSize)
        {
            GetDataBaseField(FieldIndex, ref FieldName, ref FieldSize);
        }


        [System.Runtime.InteropServices.DispId(11), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.GetMADB(UInt32 o_MADB)
        {
            GetMADB(o_MADB);
        }

        [System.Runtime.InteropServices.DispId(5), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.GetParam(string ParamName, ref object Value)
        {
            GetParam(ParamName, ref Value);
        }

        [System.Runtime.InteropServices.DispId(3), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.Reset()
        {
            Reset();
        }

        [System.Runtime.InteropServices.DispId(4), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.Save()
        {
            Save();
        }

        [System.Runtime.InteropServices.DispId(9), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.SaveToFile(string MBBioPath)
        {
            SaveToFile(MBBioPath);
        }

        [System.Runtime.InteropServices.DispId(10), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.SaveToFileAndMA(string MBBioPath)
        {
            SaveToFileAndMA(MBBioPath);
        }

        [System.Runtime.InteropServices.DispId(8), System.Runtime.InteropServices.ComVisible(true)]
        void IMADB.SetAllParam(Int16 DBID, Int16 NBFinger, Int16 MAType, Int32 NBPersonInBase, Int32 MAVersion)
        {
            SetAllParam(DBID, NBFinger, MAType, NBPersonInBase, MAVersion);
        }

        #endregion

        #region Public methods

        static MADB()
        {
        }

        /// <summary>
        /// Reset builds the format and record set, so they exist before any other member is used.
        /// </summary>
        public MADB()
        {
            Reset();
        }

        ~MADB()
        {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        //  Description :
        //    This method add a new field
        //  Parameters :
        //    - FieldName in : field name. string no longer than MAX_FIELD_NAME_LENGTH
        //    - FieldSize in : size of this field. short in [0-MAX_FIELD_SIZE]
        //    - Private in : true if the field is private
        //  Throws am invalid argument exception if one argument is invalid
        //  Throws a bad state exception if the DB is already created
        //  Throws an invalid argument exception if an internal problem occurs
        public void AddField(string FieldName, System.Int16 FieldSize, System.Int32 Private)
        {
            // Limits are inclusive, so a size of 0 or 128 and a name of 7 characters are accepted.
            if (FieldSize < 0 || FieldSize > MAX_FIELD_SIZE || FieldName.Length > MAX_FIELD_NAME_LENGTH)
            {
                // one argument is invalid
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            if (mIsCreated)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
            try
            {
                // Any non-zero Private value makes the field private.
                DatabaseField dataBaseField = new DatabaseField(FieldName, Convert.ToUInt32(FieldSize), Convert.ToBoolean(Private));
                mDataBaseFormat.AddField(dataBaseField);
                // Incremented only after the format accepted the field, so Create can compare this
                // count with the format's own.
                mNbAddedFields++;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
        }

        //  Description :
        //    This method add a new record
        //  Parameters :
        //    - PersonRec in : person record
        //  Throws a bad state exception if the database is already saved
        //  Throws an EntryNotValid exception if the record does not contain any fingerprint
        //  Throws an invalid argument exception if an internal problem occurs
        public void AddRecord(IMARecord PersonRec)
        {
            Record personRecord;

            // the DB is saved, no more addition is allowed
            if (mIsSaved)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
            try
            {
                object FullRecord = null;
                // The record must expose its library Record under "FULLRECORD". A failure to fetch
                // or cast it is reported as INVAL_PARAM.
                PersonRec.GetParam("FULLRECORD", ref FullRecord);
                personRecord = (Record)FullRecord;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
                return;
            }
            // check if record is empty
            if (personRecord.GetBioDataListSize() != 0)
            {
                try
                {
                    mRecordSet.Add(personRecord);
                    mNbPersonAdded++;
                }
                catch
                {
                    MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
                    return;
                }
            }
            else
            {
                // Record empty (a record without fingerprint).
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.ENTRY_NOT_VALID_ERROR, "");
            }
        }

        //  Description :
        //    This method creates the DB structures
        //  Throws a bad state exception if the DB is already created
        public void Create()
        {
            // Also refuses when the local field count and the format's count differ.
            if (mIsCreated || (mNbAddedFields != mDataBaseFormat.GetFieldsCount()))
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
            // the DB is created now. No more changes allowed
            mIsCreated = true;
        }


        //  Description :
        //    This method return the structure description of the association field at the wanted index
        //  Parameters :
        //    - FieldIndex in : the index of the wanted field
        //    - FieldName out : field name. string no longer than MAX_FIELD_NAME_LENGTH
        //    - FieldSize out : size of this field. short in [0-MAX_FIELD_SIZE]
        //  Throws an invalid argument exception if the index is larger than the number of fields added
        //  Throws a bad state exception if an internal problem occurs
        public void GetDataBaseField(System.Int16 FieldIndex, ref System.String FieldName, ref System.Int16 FieldSize)
        {
            uint fieldCount = mDataBaseFormat.GetFieldsCount();
            // The cast makes a negative index wrap to a huge value, for example -1 becomes
            // 4294967295. One comparison therefore rejects both negative and too-large indexes.
            if (((UInt32)FieldIndex) >= fieldCount)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            try
            {
                DatabaseField dataBaseField = mDataBaseFormat.GetField(Convert.ToUInt32(FieldIndex));
                FieldName = dataBaseField.GetName();
                // AddField limits sizes to 128, so the Int16 conversion fits for fields added
                // here.
                FieldSize = Convert.ToInt16(dataBaseField.GetSize());
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
        }

        //  Description :
        //    This method is not supported.
        //  Parameters :
        //    - o_MADB out : the pointer on the DB.
        //  Always throws a feature not supported exception
        public void GetMADB(System.UInt32 o_MADB)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.NOT_SUPPORTED_ERROR, "");
        }

        //  Description :
        //    This method returns the desired parameter
        //  Parameters :
        //    - ParamName in : the name of the parameter to return. See CMAProperties interface for the names
        //    - Value out : the value of the parameter. Client software is responsible for casting!
        //  Throws an invalid argument exception if ParamName doesn't identify a parameter or if an internal problem occurs
        public void GetParam(System.String ParamName, ref System.Object Value)
        {
            try
            {
                // Returned types differ per name: DBID and NBFINGER are byte, MATYPE, NBRECORDS
                // and NBADDEDRECORDS are Int16, and NBDBFIELD is Int32. A count above 32767
                // overflows Int16 and ends as INVAL_PARAM. DATABASEFORMAT and RECORDSET hand out
                // the live objects, not copies.
                switch (ParamName)
                {
                    case "DBID":
                        Value = Convert.ToByte(mDBId);
                        break;
                    case "NBFINGER":
                        Value = Convert.ToByte(mDataBaseFormat.GetBioDataMaxCount());
                        break;
                    case "MATYPE":
                        Value = mMAType;
                        break;
                    case "NBDBFIELD":
                        Value = Convert.ToInt32(mNbAddedFields);
                        break;
                    case "NBRECORDS":
                        Value = Convert.ToInt16(mNbPersonInBase);
                        break;
                    case "NBADDEDRECORDS":
                        Value = Convert.ToInt16(mNbPersonAdded);
                        break;
                    case "DATABASEFORMAT":
                        Value = mDataBaseFormat;
                        break;
                    case "RECORDSET":
                        Value = mRecordSet;
                        break;
                    default:
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
                        break;
                }
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
        }


        //  Description :
        //    This method resets the DB.
        //  Throws a bad state exception if an internal problem occurs
        public void Reset()
        {
            try
            {
                // Clearing both flags lets the same instance build a new database after Create and
                // Save.
                mDBId = 0;
                mMAType = 0;
                mNbPersonInBase = 0;
                mNbPersonAdded = 0;
                mMAVersion = 0;
                mNbAddedFields = 0;
                mIsCreated = false;
                mIsSaved = false;

                // Reset MA500 format and record set
                mDataBaseFormat = new DatabaseFormat();

                // Every record must carry at least one biometric entry, and user IDs are capped at
                // MAX_USERID_SIZE (24).
                mDataBaseFormat.SetBioDataMinCount(1);
                mDataBaseFormat.SetRecordIdMaxSize(MAX_USERID_SIZE);

                mRecordSet = new RecordSet();
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
        }

        //  Description :
        //    This method saves the DB between two
        //    creation cycle. No more addition is allowed when the DB is saved.
        //  Throws a bad state exception if the DB is saved
        public void Save()
        {
            // Saving is one-way. Only Reset clears the flag, and until then AddRecord refuses new
            // records.
            if (mIsSaved)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
            mIsSaved = true;
        }


        //  Description :
        //    This method is not supported.
        //  Parameters:
        //    - MBBioPAth in : path and name of the file where the db will be stored
        //  Always throws a feature not supported exception
        public void SaveToFile(System.String MBBioPath)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.NOT_SUPPORTED_ERROR, "");
        }


        //  Description :
        //    This method is not supported.
        //  Parameters:
        //    - MBBioPAth in : path and name of the file where the db will be stored
        //  Always throws a feature not supported exception
        public void SaveToFileAndMA(System.String MBBioPath)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.NOT_SUPPORTED_ERROR, "");
        }


        //  Description :
        //    This method sets most of the parameters of the DB.
        //  Parameters :
        //    - DBID in : ID of the DB in 0 - 4
        //    - NBFinger in : number of fingers (0 to 2) stored for each record.
        //    - MAType in : type of MorphoAccess onto which the DB will be used.
        //    - NBPersonInBase in : number of persons that will be added in the database.
        //    - MAVersion in : external version of the MorphoAccess firmware
        //  Throws a bad state exception if one argument is invalid
        //  Throws a bad state exception if the DB is already created
        //  Throws a bad state exception if an internal problem occurs
        public void SetAllParam(System.Int16 DBID, System.Int16 NBFinger, System.Int16 MAType, System.Int32 NBPersonInBase, System.Int32 MAVersion)
        {
            // Parameters can change only before Create.
            if (mIsCreated)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
            // check the validity of the arguments
            if (DBID < 0 || DBID > MATerminal.MAX_DBID ||
                NBFinger < 0 || NBFinger > 2 ||
                !(MATerminal.isMA1xx(MAType) || MATerminal.isMA5xx(MAType)))
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
            // These are stored before the format update. If SetBioDataMaxCount fails, they stay
            // changed.
            mDBId = DBID;
            mMAType = MAType;
            mNbPersonInBase = NBPersonInBase;
            mMAVersion = MAVersion;
            // MA500 format
            try
            {
                mDataBaseFormat.SetBioDataMaxCount(Convert.ToUInt32(NBFinger));
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
        }
        #endregion
    }
}
