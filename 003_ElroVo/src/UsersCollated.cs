/*
 * Compares the users held in SQL Server with the users stored on the current biometric reader, and
 * compares one user's fingerprint templates between the two. LoadMaxRecords must run before
 * LoadList, because MaxRecords feeds the TOP clause and stays 0 until then, and SQL Server returns
 * no rows for TOP 0. LoadUserIDs fills _readerIDs from the reader. LoadList then marks every
 * reader ID that matches a SQL row and raises OnInsertItem for each row it keeps.
 * CheckUnknownUsers, run after that, reports the reader IDs that nothing matched. For the
 * single-user comparison, both template loads store their records in UserData before
 * CompareTemplates runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using CALLAREL_MorphoKit;

namespace ElroVo
{
    /// <summary>
    /// One row handed to OnInsertItem subscribers, built either from a SQL Server card row or from
    /// a reader-only user.
    /// </summary>
    class UsersCollate_Item
    {
        /// <summary>
        /// The CARD_DATA reference, or -1 for users found only on the reader by CheckUnknownUsers.
        /// </summary>
        public int Reference { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// The key matched against _readerIDs: the mask-derived card ID when UsingCardNumber is
        /// set, otherwise Reference as text.
        /// </summary>
        public string UserID { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public UserStatus Status { get; set; }
    }

    /// <summary>
    /// Holds the per-reader state (template set, card mask, reader IDs, record limit) shared by the
    /// load methods, so a new reader needs Clear before reloading.
    /// </summary>
    class UsersCollate
    {
        #region Variables
        // contains the user data in memory
        private UserCompareTemplates UserData { get; set; }

        /// <summary>
        /// Keys are the user IDs read from the reader; LoadList sets a value to true when a SQL row
        /// produces the same ID, so IDs still false are unknown to SQL Server. Null means the
        /// reader was not read, and CheckUnknownUsers then reports nothing.
        /// </summary>
        private Dictionary<string, bool> _readerIDs = null;

        public delegate void InsertItem(UsersCollate_Item item);
        /// <summary>
        /// Raised by LoadList and CheckUnknownUsers; with no subscriber LoadList still marks reader
        /// IDs, and CheckUnknownUsers skips its reader lookup.
        /// </summary>
        public event InsertItem OnInsertItem;

        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public string CompareUserID { get; set; }
        public string CompareUserRef { get; set; }
        public string CompareUserFirstName { get; set; }
        public string CompareUserSurname { get; set; }

        /// <summary>
        /// Set only by LoadMaxRecords, which zeroes it first, so a failed load leaves 0 and
        /// LoadList then returns no rows.
        /// </summary>
        public int MaxRecords { get; private set; }

        /// <summary>
        /// Filled from the first LoadList row's SETUP_CARD1 and kept until Clear; ToUserID turns
        /// each card number into a reader ID with it.
        /// </summary>
        private string _strCardMask = string.Empty;
        #endregion

        #region Constructor
        public UsersCollate()
        {
            UserData = new UserCompareTemplates();
        }
        #endregion

        #region Sql
        private string ConnectionString
        {
            get
            {
                // The catalog name is fixed; only server and credentials come from the properties.
                return string.Format("Data Source={0};Initial Catalog=DB_SOLNOVAN_DATA;User id={1};Password={2};", ServerName, UserName, Password);
            }
        }

        /// <summary>
        /// None means the set is not known yet, and LoadList then takes it from the first row that
        /// carries a defined value.
        /// </summary>
        public TemplateSet TemplateSet { get; set; }
        public bool UsingCardNumber { get; set; }
        /// <summary>
        /// When set, LoadList still marks matching reader IDs but does not emit those users.
        /// </summary>
        public bool ShowUsersNotAtReaderOnly { get; set; }

        /// <summary>
        /// Opens and closes a connection only to prove the credentials work; on failure error
        /// carries a fixed text rather than the exception message.
        /// </summary>
        public bool TestConnection(out string error)
        {
            error = string.Empty;
            bool bRtn = false;
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    bRtn = true;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    error = "Can't connect to Sql Server";
                }
                finally
                {
                    if (bRtn) connection.Close();
                }
            }
            return bRtn;
        }

        /// <summary>
        /// Replaces any previous reader ID list with a fresh one from the current reader, with
        /// every value starting as unmatched until LoadList runs.
        /// </summary>
        public bool LoadUserIDs(out string error)
        {
            error = string.Empty;

            ElroVo.Global.BiometricReader reader = Global.Global.Readers.CurrentReader;
            if (reader == null)
            {
                error = "Unknown current reader!";
                return false;
            }
            
            if (_readerIDs != null)
                _readerIDs.Clear();
            _readerIDs = null;
            bool rslt = Global.Global.Readers.GetUsers(out _readerIDs, out error, reader);
            if (!rslt)
            {
                // The reader call's own message is replaced by this generic text.
                error = "Can't get users from the reader!";
            }
            return rslt;
        }

        /// <summary>
        /// Counts the reader IDs that LoadList never matched. Only when that count is from 1 to 10
        /// and someone listens does it fetch their records from the reader and emit them as
        /// NoAccess items. For example, 3 unknown IDs are fetched and shown, while 11 are only
        /// counted.
        /// </summary>
        public bool CheckUnknownUsers(out string error, out int unknownUsers)
        {
            unknownUsers = 0;
            error = string.Empty;

            bool result = false;
            Global.BiometricReader reader = Global.Global.Readers.CurrentReader;
            if (reader == null)
            {
                error = "Unknown current reader!";
                return result;
            }

            // Without a reader list there is nothing to compare, which counts as success with zero
            // unknown users.
            if (_readerIDs == null)
                return true;

            List<string> unknown = new List<string>();
            foreach(string id in _readerIDs.Keys)
            {
                if (! _readerIDs[id])
                    unknown.Add(id);
            }
            unknownUsers = unknown.Count;

            result = true;
            // Larger sets skip the per-user reader lookup; the caller still gets the count through
            // unknownUsers.
            if (unknown.Count > 0 && unknown.Count < 11 && OnInsertItem != null)
            {
                Dictionary<string, User_DB_record> dbIDs = null;
                result = Global.Global.Readers.GetUsers(out dbIDs, out error, reader, unknown);
                if (result && dbIDs != null)
                {
                    foreach (string id in dbIDs.Keys)
                    {
                        User_DB_record ur = dbIDs[id];
                        UsersCollate_Item item = new UsersCollate_Item();
                        item.Status = UserStatus.NoAccess;
                        // These users have no SQL row, so -1 marks the missing reference and the
                        // card number is left empty.
                        item.Reference = -1;
                        item.UserID = id;
                        item.FirstName = ur.First_name_UTF8;
                        item.Surname = ur.Name_UTF8;
                        item.CardNumber = string.Empty;

                        OnInsertItem(item);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Resets the per-reader state so the next LoadList derives the template set and card mask
        /// again; MaxRecords and the Compare fields are left as they are.
        /// </summary>
        public void Clear()
        {
            TemplateSet = TemplateSet.None;
            UsingCardNumber = false;

            _strCardMask = string.Empty;
            UserData.Clear();

            if (_readerIDs != null)
                _readerIDs.Clear();
            _readerIDs = null;
        }

        private string Query_LoadList
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("DECLARE @ReaderIP varchar(32), @ReaderType int, @ReaderRef int, @TemplateSet int, @TemplateNumber1 int, @TemplateNumber2 int");
                sql.AppendLine("DECLARE @UsingCardNumber int, @CardMask varchar(32)");
                sql.AppendLine("DECLARE @TemplateRequired int");
                sql.AppendLine();

                sql.AppendLine("SET @ReaderIP=@ReaderAddress");
                sql.AppendLine("SET @TemplateSet=NULL");
                sql.AppendLine();

                sql.AppendLine("SELECT");
                sql.AppendLine("    @TemplateNumber1=[FP_1_TEMPLATE_TYPE]");
                sql.AppendLine("    ,@TemplateNumber2=[FP_2_TEMPLATE_TYPE]");
                sql.AppendLine("    ,@CardMask=[SETUP_CARD1]");
                sql.AppendLine("FROM [GENERAL]");
                sql.AppendLine("WHERE REFERENCE=1");
                sql.AppendLine();

                sql.AppendLine("SELECT TOP 1 @ReaderType=[TYPE], @ReaderRef=[REFERENCE],@UsingCardNumber=[USING_CARDNUM], @TemplateRequired=IsNull(TEMPL_REQUIRED,0) FROM [FP_READER]");
                sql.AppendLine("WHERE [REFERENCE] > 0 AND [IP_ADDR]=@ReaderIP");
                sql.AppendLine("ORDER BY [REFERENCE]");
                sql.AppendLine();

                sql.AppendLine("IF @ReaderType=22 OR @ReaderType=19");
                sql.AppendLine("BEGIN");
                sql.AppendLine("	SET @TemplateSet = 3");
                sql.AppendLine("END");
                sql.AppendLine("ELSE IF @ReaderType=9");
                sql.AppendLine("BEGIN");
                sql.AppendLine("	IF @TemplateNumber1=1");
                sql.AppendLine("		SET @TemplateSet = 1");
                sql.AppendLine("	ELSE IF @TemplateNumber2 = 1");
                sql.AppendLine("		SET @TemplateSet = 2");
                sql.AppendLine("END");
                sql.AppendLine("ELSE");
                sql.AppendLine("	SET @ReaderRef=-22");
                sql.AppendLine();

                // TOP is limited by MaxRecords, which LoadMaxRecords must have set.
                sql.AppendLine(string.Format("SELECT distinct TOP {0}", MaxRecords));
                sql.AppendLine("	@TemplateRequired,");
                sql.AppendLine("	case");
                sql.AppendLine("		when @TemplateSet=1	then DATALENGTH(FC.FINGER1)");
                sql.AppendLine("		when @TemplateSet=2	then DATALENGTH(FC.FINGER1_2)");
                sql.AppendLine("		else DATALENGTH(FC.WAVETEMPLATE)");
                sql.AppendLine("	end");
                sql.AppendLine("	,@TemplateSet AS 'TemplateSet'");
                sql.AppendLine("	,@UsingCardNumber");
                sql.AppendLine("	,@CardMask");
                sql.AppendLine("	,C.REFERENCE");
                sql.AppendLine("	,LTRIM(RTRIM(C.CARD_NUM))");
                sql.AppendLine("	,C.ISSUE1");
                sql.AppendLine("	,C.FIRST_NAMES");
                sql.AppendLine("	,C.[NAME]");
                sql.AppendLine("FROM [CARD_DATA] C WITH(NoLock)");
                // The joins keep only cards whose area group holds the zone named by this reader's
                // READER_STATUS row as AERA_TO.
                sql.AppendLine("INNER JOIN [FP_READER] FP WITH(NoLock) ON FP.REFERENCE=@ReaderRef");
                sql.AppendLine("INNER JOIN AREA_ZONE_GROUP AZG WITH(NoLock) ON C.AREA_GRP=AZG.AREA_GR");
                sql.AppendLine("INNER JOIN [READER_STATUS] R WITH(NoLock) ON FP.READER=R.REFERENCE AND AZG.AREA_ZN=R.AERA_TO");
                sql.AppendLine("INNER JOIN [FP_CARDS] FC WITH(NoLock) ON FC.REFERENCE=C.REFERENCE");
                sql.AppendLine("WHERE ");
                sql.AppendLine("	@TemplateSet > 0");
                sql.AppendLine("	AND C.REFERENCE > 0");
                sql.AppendLine("	AND C.AREA_GRP > 0");
                // Only cards with status 1 or 2 that are not expired and have data in the chosen
                // template column are listed.
                sql.AppendLine("	AND C.[STATUS] IN (1,2)");
                sql.AppendLine("	AND");
                sql.AppendLine("	case");
                sql.AppendLine("		when @TemplateSet=1	then FC.FINGER1 ");
                sql.AppendLine("		when @TemplateSet=2	then FC.FINGER1_2");
                sql.AppendLine("		else FC.WAVETEMPLATE");
                sql.AppendLine("	end IS NOT NULL");
                sql.AppendLine("	AND (C.CD_EXPIRE IS NULL OR C.CD_EXPIRE>GETDATE())");
                sql.AppendLine("	AND ");
                sql.AppendLine("	case");
                // Appending '.0e0' makes ISNUMERIC reject values that already hold a decimal point
                // or exponent: '123' gives '123.0e0', which is numeric, while '1.5' gives
                // '1.5.0e0', which is not. The cast value must then be positive.
                sql.AppendLine("		when isnumeric(LTRIM(RTRIM(C.CARD_NUM)) + '.0e0') = 1");
                sql.AppendLine("		then cast(C.CARD_NUM as bigint)");
                sql.AppendLine("		else NULL");
                sql.AppendLine("	end > 0");
                sql.AppendLine("ORDER BY C.REFERENCE");

                string query = sql.ToString();
                sql = null;
                return query;
            }
        }

        /// <summary>
        /// Errors caught here are reported as a connection failure if Open never succeeded and as a
        /// read failure otherwise, which covers the inner method's work outside its own try.
        /// </summary>
        public bool LoadList(out string error)
        {
            error = string.Empty;
            bool bConnected = false;
            bool bRtn = false;
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    bConnected = true;
                    bRtn = LoadList(connection, out error);
                }
                catch (Exception ex)
                {
                    string a = ex.Message;
                    if (!bConnected)
                        error = "Can't connect to Sql Server!";
                    else
                        error = "Can't get users from Sql Server!";
                    bRtn = false;
                }
                finally
                {
                    if (bConnected) connection.Close();
                }
            }
            return bRtn;
        }

        /// <summary>
        /// Streams each result row into an item, sets its status and raises OnInsertItem, marking
        /// _readerIDs on the way.
        /// </summary>
        private bool LoadList(SqlConnection conn, out string error)
        {
            error = string.Empty;
            string strQuery = Query_LoadList;
            bool bResult = true;
            UsersCollate_Item item = null;
            bool bTemplateRequired = false;

            // Prepare the command to be executed on the db
            using (SqlCommand command = new SqlCommand(strQuery, conn))
            {
                command.Parameters.AddWithValue("@ReaderAddress", string.Format("{0}", Global.Global.Readers.CurrentReader.IP_Address));

                // Set up the data reader and receive the results
                try
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // For each row in the result set
                        while (reader.Read())
                        {
                            #region 
                            // read the Template Required flag, and keep it as a function varible
                            bTemplateRequired = (Global.Helper.ObToInt32(reader[0]) != 0);

                            // read the template size
                            int iTemplatesize = Global.Helper.ObToInt32(reader[1]);

                            // if the template type wasn't set up when the CALLAREL_Site was opened
                            // get it now from the reader config
                            // we hope this happens only after a change in FP_READER
                            if (TemplateSet == TemplateSet.None)
                            {
                                int iTemplateSet = Global.Helper.ObToInt32(reader[2]);
                                #region == 0
                                // Rows carrying an undefined set value are skipped and TemplateSet
                                // stays None, so the next row tries again.
                                if (!Enum.IsDefined(typeof(TemplateSet), iTemplateSet))
                                    continue;
                                #endregion
                                // The first valid value fixes TemplateSet for the remaining rows
                                // and for later calls until Clear.
                                TemplateSet = (TemplateSet)iTemplateSet;
                            }

                            // the card will be identified using the card number, not its reference
                            int iUsingCardNumber = Global.Helper.ObToInt32(reader[3]);
                            // Every row carries the same reader setting, so reassigning it per row
                            // keeps the same value.
                            UsingCardNumber = (iUsingCardNumber != 0);

                            // Read only while empty; an empty SETUP_CARD1 means it is read again
                            // on every row.
                            if (string.IsNullOrWhiteSpace(_strCardMask))
                                _strCardMask = Global.Helper.ObToString(reader[4]);

                            item = new UsersCollate_Item();
                            item.Reference = Global.Helper.ObToInt32(reader[5]);
                            string strCardNumber = Global.Helper.ObToString(reader[6]);
                            string strCardIssue = Global.Helper.ObToString(reader[7]);

                            item.CardNumber = strCardNumber.Trim();
                            // The SQL already trims CARD_NUM; the mask-derived ID is computed
                            // before knowing whether card numbers are in use.
                            item.UserID = ToUserID(strCardNumber, strCardIssue);

                            item.FirstName = Global.Helper.ObToString(reader[8]);
                            item.Surname = Global.Helper.ObToString(reader[9]);

                            // Without card numbers the reader knows users by reference, e.g.
                            // Reference 42 gives UserID "42", and the mask result is dropped.
                            item.UserID = (UsingCardNumber ? item.UserID : item.Reference.ToString());
                            #endregion
                            #region == readerIDs != null
                            // A reader match wins over every other status, so the field checks
                            // below only grade users missing from the reader.
                            if (_readerIDs != null && _readerIDs.ContainsKey(item.UserID))
                            {
                                // Marking before the ShowUsersNotAtReaderOnly skip keeps hidden
                                // users out of CheckUnknownUsers' unknown list.
                                _readerIDs[item.UserID] = true;
                                if (ShowUsersNotAtReaderOnly)
                                {
                                    item = null;
                                    continue;
                                }
                                // The remaining statuses are checked in this order. For example,
                                // with templates required, a row with both names and DATALENGTH 12
                                // becomes InvalidTemplate, while a missing first name is reported
                                // before that.
                                item.Status = UserStatus.AtReader;
                            }
                            else if (string.IsNullOrWhiteSpace(item.FirstName))
                                item.Status = UserStatus.InvalidFirstName;
                            else if (string.IsNullOrWhiteSpace(item.Surname))
                                item.Status = UserStatus.InvalidSurname;
                            else if (bTemplateRequired && iTemplatesize < 20)
                                item.Status = UserStatus.InvalidTemplate;
                            else
                                item.Status = UserStatus.NotAtReader;

                            if (OnInsertItem != null)
                                OnInsertItem(item);
                            #endregion
                        }
                    }
                }
                catch (Exception ex)
                {
                    string error1 = ex.Message;
                    // Rows emitted before the failure stay with the subscriber; only the return
                    // value signals the break.
                    error = "Can't read users from Sql Server";
                    bResult = false;
                }
            }
            item = null;
            return bResult;
        }

        /// <summary>
        /// Delegates to HelperUserID with the cached mask. With mask "{%06%F_CD_NUM%}", card "123"
        /// becomes "000123" and "12345678" becomes "345678". A '-' before the digit count keeps the
        /// leading digits instead, and with an empty mask the card number passes through unchanged.
        /// The mask is upper-cased first, so literal text in it reaches the ID in upper case.
        /// </summary>
        private string ToUserID(string strCardNum, string strIssue)
        {
            Global.HelperUserID hui = new Global.HelperUserID();
            hui.CardNumber = strCardNum;
            hui.Issue = strIssue;
            hui.Mask = _strCardMask;

            hui.ToUserID();
            return hui.UserID;
        }

        /// <summary>
        /// Takes the larger of the reader's CD_MAX and VIS_MAX, with NULL or negative values
        /// counted as 0. A result under 101 becomes 100, and the result is then capped at the
        /// highest CARD_DATA reference. For example, CD_MAX 50 with highest reference 3000 gives
        /// 100, and CD_MAX 5000 gives 3000.
        /// </summary>
        private string Query_LoadMaxRecords
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine("DECLARE @ReaderIP varchar(32)");
                sql.AppendLine("DECLARE @CardMax int, @VisMax int");
                sql.AppendLine("DECLARE @CardDataMax int, @Result int");
                sql.AppendLine();

                sql.AppendLine("SET @ReaderIP=@ReaderAddress");
                sql.AppendLine();

                sql.AppendLine("SELECT TOP 1 ");
                sql.AppendLine("	@CardMax=[CD_MAX]");
                sql.AppendLine("	,@VisMax=[VIS_MAX]");
                sql.AppendLine("FROM [FP_READER]");
                sql.AppendLine("WHERE [REFERENCE] > 0 AND [IP_ADDR]=@ReaderIP");
                sql.AppendLine("ORDER BY [REFERENCE]");
                sql.AppendLine();

                sql.AppendLine("SELECT @CardDataMax=max(REFERENCE) FROM CARD_DATA ");
                sql.AppendLine("WHERE [REFERENCE] > 0");
                sql.AppendLine();

                sql.AppendLine("SET @CardMax=IsNull(@CardMax,0)");
                sql.AppendLine("SET @VisMax=IsNull(@VisMax,0)");
                sql.AppendLine("SET @CardDataMax=IsNull(@CardDataMax,0)");
                sql.AppendLine();

                sql.AppendLine("IF @CardMax < 0");
                sql.AppendLine("	SET @CardMax=0");
                sql.AppendLine("IF @VisMax < 0");
                sql.AppendLine("	SET @VisMax=0");
                sql.AppendLine("IF @CardDataMax < 0");
                sql.AppendLine("	SET @CardDataMax=0");
                sql.AppendLine();

                sql.AppendLine("SET @Result=@CardMax");
                sql.AppendLine();

                sql.AppendLine("IF @VisMax > @CardMax");
                sql.AppendLine("	SET @Result=@VisMax");
                sql.AppendLine();

                sql.AppendLine("IF @Result<101");
                sql.AppendLine("	SET @Result=100");
                sql.AppendLine();

                sql.AppendLine("IF @CardDataMax < @Result");
                sql.AppendLine("	SET @Result=@CardDataMax");
                sql.AppendLine();

                sql.AppendLine("SELECT @Result");

                string query = sql.ToString();
                sql = null;
                return query;
            }
        }

        /// <summary>
        /// Zeroes MaxRecords before trying, so any failure leaves LoadList with a zero row limit.
        /// </summary>
        public bool LoadMaxRecords(out string error)
        {
            error = string.Empty;
            bool bConnected = false;
            MaxRecords = 0;
            bool bRtn = false;
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    bConnected = true;

                    bRtn = LoadMaxRecords(connection, out error);
                }
                catch (Exception ex)
                {
                    string a = ex.Message;
                    if (!bConnected)
                        error = "Can't connect to Sql Server!";
                    else
                        error = "Can't get reader max records from Sql Server!";
                    bRtn = false;
                }
                finally
                {
                    if (bConnected) connection.Close();
                }
            }
            return bRtn;
        }

        private bool LoadMaxRecords(SqlConnection conn, out string error)
        {
            error = string.Empty;
            string strQuery = Query_LoadMaxRecords;
            bool bResult = true;

            // Prepare the command to be executed on the db
            using (SqlCommand command = new SqlCommand(strQuery, conn))
            {
                command.Parameters.AddWithValue("@ReaderAddress", string.Format("{0}", Global.Global.Readers.CurrentReader.IP_Address));

                // Set up the data reader and receive the results
                try
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // For each row in the result set
                        while (reader.Read())
                        {
                            // The batch ends in a single SELECT, so only the first row is read.
                            MaxRecords = Global.Helper.ObToInt32(reader[0]);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string error1 = ex.Message;
                    error = "Can't load reader max records from Sql Server";
                    bResult = false;
                }
            }

            // On success the value is further capped by the reader's DB_Capacity, e.g. 3000
            // against a capacity of 2000 gives 2000.
            if (bResult)
            {
                // limit the maximum users to the reader capacity
                MaxRecords = Math.Min(MaxRecords, Global.Global.Readers.CurrentReader.DB_Capacity);
            }

            return bResult;
        }
        #endregion

        #region Templates from the reader
        /// <summary>
        /// Fetches only CompareUserID from the reader. It succeeds only when that user comes back
        /// with at least one template, which is then stored in UserData for the comparison.
        /// </summary>
        public bool LoadUserTemplatesFromReader(out string error)
        {
            error = string.Empty;

            Global.BiometricReader reader = Global.Global.Readers.CurrentReader;
            if (reader == null)
            {
                error = "Unknown current reader!";
                return false;
            }

            List<string> ids = new List<string>();
            ids.Add(CompareUserID);
            Dictionary<string, User_DB_record> records = null;
            bool rslt = Global.Global.Readers.GetUsers(out records, out error, reader, ids);
            if (rslt && records.ContainsKey(CompareUserID)
                && records[CompareUserID].Templates != null
                && records[CompareUserID].Templates.Count > 0)
            {
                UserData.RecordFromReader = records[CompareUserID];
            }
            else
            {
                // Any message from the reader call is replaced, so the caller always learns which
                // user failed.
                error = string.Format("User ID: {0}, can't get templates from the reader", CompareUserID);
                rslt = false;
            }

            return rslt;
        }
        #endregion

        #region Templates from the SQL Server
        /// <summary>
        /// Selects two finger columns for the Sigma sets and one wave column for Wave;
        /// LoadUserTemplatesFromSqlServer reads the same column positions, so the two must stay in
        /// step.
        /// </summary>
        private string Query_LoadUserTemplatesFromSqlServer
        {
            get
            {
                StringBuilder sql = new StringBuilder();

                if (TemplateSet == TemplateSet.SigmaSet_1)
                    sql.AppendLine("SELECT [FINGER1], [FINGER2]");
                else if (TemplateSet == TemplateSet.SigmaSet_2)
                    sql.AppendLine("SELECT [FINGER1_2], [FINGER2_2]");
                else if (TemplateSet == TemplateSet.Wave)
                    sql.AppendLine("SELECT [WAVETEMPLATE]");

                sql.Append("FROM [FP_CARDS]");
                sql.Append("WHERE [REFERENCE]=@Reference");

                string query = sql.ToString();
                sql = null;
                return query;
            }
        }

        /// <summary>
        /// Load user from Sql Server
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool LoadUserTemplatesFromSqlServer(out string error)
        {
            error = string.Empty;
            bool bConnected = false;
            bool bRtn = false;
            // Earlier comparison results are dropped before new templates are loaded.
            Comparison.Clear();

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    bConnected = true;

                    bRtn = LoadUserTemplatesFromSqlServer(connection, out error);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    error = "Can't connect to Sql Server";
                }
                finally
                {
                    if (bConnected) connection.Close();
                }
            }
            return bRtn;
        }

        /// <summary>
        /// Uses only the first row. bResult starts true, so a query with no rows still reaches the
        /// template check and fails there with the "no templates found" message.
        /// </summary>
        private bool LoadUserTemplatesFromSqlServer(SqlConnection conn, out string error)
        {
            error = string.Empty;
            string strQuery = Query_LoadUserTemplatesFromSqlServer;
            bool bResult = true;

            User_DB_record record = new User_DB_record();

            // Prepare the command to be executed on the db
            using (SqlCommand command = new SqlCommand(strQuery, conn))
            {
                command.Parameters.AddWithValue("@Reference", CompareUserRef);

                // Set up the data reader and receive the results
                try
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // at most one row or set of rows
                        while (reader.Read())
                        {
                            if (TemplateSet == TemplateSet.SigmaSet_1 || TemplateSet == TemplateSet.SigmaSet_2)
                                AddDbTemplates_Sigma(record, Global.Helper.ObToByteArray(reader[0]), Global.Helper.ObToByteArray(reader[1]));
                            else if (TemplateSet == TemplateSet.Wave)
                                AddDbTemplates_Wave(record, Global.Helper.ObToByteArray(reader[0]));
                            bResult = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string a = ex.Message;
                    error = string.Format("Sql Server: can't read templates for user Ref {0}", CompareUserRef);
                    bResult = false;
                }
            }

            if (bResult)
            {
                if (record.Templates == null || record.Templates.Count < 1)
                    bResult = false;
            }
            if (! bResult)
            {
                if (string.IsNullOrWhiteSpace(error))
                {
                    error = string.Format("Sql Server: no templates found for user Ref {0}", CompareUserRef);
                }
            }
            if (bResult)
            {
                // Only a record with templates replaces the SQL side in UserData; on failure the
                // earlier record stays.
                UserData.RecordFromSqlServer = record;
            }
            return bResult;
        }

        /// <summary>
        /// Nothing is added when the first template is null; otherwise exactly two entries are
        /// added, with the second reusing the first when FINGER2 is null.
        /// </summary>
        private void AddDbTemplates_Sigma(User_DB_record record, byte[] t1, byte[] t2)
        {
            if (t1 == null)
                return;

            record.Templates = new List<User_templates>();

            User_templates ut = new User_templates();
            ut.Template_data = t1;
            record.Templates.Add(ut);

            ut = new User_templates();
            ut.Template_data = (t2 != null ? t2 : t1);
            record.Templates.Add(ut);
        }

        /// <summary>
        /// Validates the block layout that AddDbTemplates_Wave walks without bounds checks,
        /// rejecting arrays under 3 bytes and any block with a zero length.
        /// </summary>
        private bool CheckBytes(byte[] byteData)
        {
            if (byteData == null || byteData.Length < 3)
                return false;

            int i = 0;
            while (i < byteData.Length)
            {
                // Each block starts with a two-byte big-endian length; the walk must land exactly
                // on the end of the array, e.g. 5 bytes as [0,3,a,b,c] pass, while [0,4,a,b,c]
                // overrun and fail.
                // A length prefix that starts on the last byte, or a block without its header
                // byte, is rejected.
                if (i + 1 >= byteData.Length)
                    return false;
                int value = ((byteData[i] << 8) & 0xFF00);
                value = value | byteData[i + 1];
                if (value == 0)
                    return false;
                i = i + value + 2;
                if (i > byteData.Length)
                    return false;
            }
            return (i == byteData.Length);
        }

        /// <summary>
        /// Walks the validated blocks. Each block has a two-byte length, one header byte and
        /// length-1 data bytes. The header's high nibble is the finger number, with 7 to 10
        /// mirrored (7 becomes 10, 8 becomes 9). The low three bits are a status, and only status 0
        /// blocks longer than 20 are kept. For example, length 0x0040 with header 0x80 gives finger
        /// 9, type SafranMorpho and 63 data bytes.
        /// </summary>
        private void AddDbTemplates_Wave(User_DB_record record, byte[] byteData)
        {
            if (CheckBytes(byteData) == false)
                return;

            int i = 0;
            while (i < byteData.Length)
            {
                int iLen = ((byteData[i] << 8) & 0xFF00);
                iLen = iLen | byteData[i + 1];

                byte b1 = byteData[i + 2];
                int number = (b1 >> 4) & 0x0F;
                if (number > 6 && number < 11)
                    number = 10 - (number - 7);
                int status = b1 & 0x07;
                if (iLen > 20 && status == 0)
                {
                    byte[] b = new byte[iLen - 1];
                    Buffer.BlockCopy(byteData, i + 3, b, 0, iLen - 1);

                    // Bit 3 of the header selects the template type: clear means SafranMorpho, set
                    // means Wave.
                    int typeBit = b1 & 0x08;

                    if (record.Templates == null)
                        record.Templates = new List<User_templates>();

                    User_templates ut = new User_templates();
                    ut.Template_type = (typeBit == 0 ? Biofinger_template_type.SafranMorpho : Biofinger_template_type.Wave);
                    ut.Template_number = Convert.ToSByte(number);
                    ut.Template_data = b;

                    record.Templates.Add(ut);
                }
                // Skipped blocks advance by the same step, so the walk stays aligned with
                // CheckBytes' layout.
                i = i + iLen + 2;
            }
        }
        #endregion

        #region Compare
        /// <summary>
        /// Runs after both template loads have stored their records in UserData; the flag tells
        /// Compare whether wave templates are in use, and the results appear in Comparison.
        /// </summary>
        public bool CompareTemplates(out string error)
        {
            return this.UserData.Compare(this.TemplateSet == TemplateSet.Wave, out error);
        }

        /// <summary>
        /// Exposes UserData's result list directly, so LoadUserTemplatesFromSqlServer's Clear
        /// empties what callers see.
        /// </summary>
        public List<UserTemplateComparison> Comparison
        {
            get { return this.UserData.Comparison; }
        }
        #endregion

    }

}
