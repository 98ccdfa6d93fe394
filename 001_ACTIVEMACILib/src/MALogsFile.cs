using System;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    /// <summary> One request of MATerminal.GetLogsInFile: the entries of a user log file that match
    /// PATTERN, skipping OFFSET of them and returning at most MAXNUMOFLOGS.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("60930E98-F7E1-4D27-B67E-9979FF8792FB")]
    [ComVisible(true)]
    [ProgId("ACTIVE_MACILib.MALogsFile")]
    public class MALogsFile : IMALogsFile
    {
        private byte[] mPattern;
        private uint mOffset;
        private uint mMaxNumOfLogs;

        #region IMALogsFile Members
        [System.Runtime.InteropServices.DispId(1), System.Runtime.InteropServices.ComVisible(true)]
        void IMALogsFile.CheckMALogsFile()
        {
            this.CheckMALogsFile();
        }

        [System.Runtime.InteropServices.DispId(2), System.Runtime.InteropServices.ComVisible(true)]
        void IMALogsFile.GetMALogsFile(uint o_nMALogsFile)
        {
            this.GetMALogsFile(o_nMALogsFile);
        }

        [System.Runtime.InteropServices.DispId(3), System.Runtime.InteropServices.ComVisible(true)]
        void IMALogsFile.SetParam(string ParamName, object Value)
        {
            this.SetParam(ParamName, Value);
        }
        #endregion IMALogsFile Members

        #region Public methods
        //  Throws a bad state exception if no pattern or no maximum number of logs is set
        public void CheckMALogsFile()
        {
            if (mPattern == null || mMaxNumOfLogs == 0)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
        }

        //  The legacy pointer getter is not supported, like MADB.GetMADB
        public void GetMALogsFile(uint o_nMALogsFile)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.NOT_SUPPORTED_ERROR, "");
        }

        //  Names: PATTERN (byte array), OFFSET, MAXNUMOFLOGS.
        //  Throws an invalid argument exception if the name is unknown or the value is invalid
        public void SetParam(string ParamName, object Value)
        {
            if (Value == null)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            try
            {
                switch (ParamName)
                {
                    case "PATTERN":
                        mPattern = (byte[])Value;
                        break;
                    case "OFFSET":
                        mOffset = Convert.ToUInt32(Value);
                        break;
                    case "MAXNUMOFLOGS":
                        mMaxNumOfLogs = Convert.ToUInt32(Value);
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

        internal byte[] getPattern() { return mPattern; }
        internal uint getOffset() { return mOffset; }
        internal uint getMaxNumOfLogs() { return mMaxNumOfLogs; }
        #endregion Public methods
    }
}
