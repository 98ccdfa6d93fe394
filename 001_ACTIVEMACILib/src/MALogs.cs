using Morpho.MorphoAccess.Maci;

using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    /// <summary> This MALogs class contains the management methods for getting the logs of the MA-500.</summary>


    [ClassInterface(ClassInterfaceType.None)]
    [Guid("83D74537-6A08-4A5E-970C-DB2FA859F068")]
    [ComVisible(true)]
    [ProgId("ACTIVE_MACILib.MALogs")]
    public class MALogs : IMALogs
    {
        #region Private members
        // Log buffer
        private byte[] mLogBuffer;

        //LogInterpreter instance 
        LogInterpreter m_LogInterpreter;

        // Size of the log
        private UInt32 mLogSize;

        // Size of a log line
        private UInt32 mLineSize;

        // Number of lines in the log file
        private UInt32 mNumberOfLine;

        // Version of the log file
        private UInt32 mLogVersion;

        #endregion

        #region IMALogs Members
        /// <summary>
        /// These explicit members only forward to the public methods. The DispId values are what
        /// late-bound COM clients call by, so renumbering them breaks those callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3), System.Runtime.InteropServices.ComVisible(true)]
        void IMALogs.GetParam(string ParamName, ref object Value)
        {
            this.GetParam(ParamName, ref Value);
        }

        [System.Runtime.InteropServices.DispId(1), System.Runtime.InteropServices.ComVisible(true)]
        void IMALogs.SaveBinaryLogs(string FileName, System.Int32 Concat)
        {
            this.SaveBinaryLogs(FileName, Concat);
        }

        [System.Runtime.InteropServices.DispId(2), System.Runtime.InteropServices.ComVisible(true)]
        void IMALogs.SaveTextLogs(string FileName, System.Int32 Concat)
        {
            this.SaveTextLogs(FileName, Concat);
        }

        [System.Runtime.InteropServices.DispId(4), System.Runtime.InteropServices.ComVisible(true)]
        void IMALogs.SetParam(string ParamName, object Value)
        {
            this.SetParam(ParamName, Value);
        }

        #endregion IMALogs Members
        #region Public methods
        //  PURPOSE:
        //    Gets the desired Log property.
        //  INPUT:
        //    - ParamName in : The name of the parameter to return. See CMAProperties interface for the names.
        //    - Value out : The value of the parameter.
        //  THROWS:
        //    - ACTIVE_MACILib.InvalidParamException : The parameter name is unknown.
        //  
        public void GetParam(String ParamName, ref Object Value)
        {
            // check entry
            try
            {
                // LOGDATA returns the buffer itself, not a copy, or an empty array when none is
                // set. LOGSIZE is the buffer length as an int, or 0 when unset. It does not come
                // from the SIZE parameter.
                switch (ParamName)
                {
                    case "LOGDATA":
                        if (mLogBuffer != null)
                        {
                            Value = mLogBuffer;
                        }
                        else
                        {
                            Value = new byte[0];
                        }
                        break;
                    case "LOGSIZE":
                        if (mLogBuffer != null)
                        {
                            Value = mLogBuffer.GetLength(0);
                        }
                        else
                        {
                            Value = 0;
                        }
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
        //    Saves the whole pack in a file
        //  Parameters :
        //    - FileName in : Path and name of the file to save the logs
        //    - Concat in : non-zero to create the file anew, zero to append to it
        //  Throws an invalid argument exception if FileName is empty or the file can't be opened
        //  Throws a bad state exception if there is no log buffer or the file can't be written
        public void SaveBinaryLogs(String FileName, Int32 Concat)
        {
            System.IO.FileStream logFile = null;
            // check parameters
            if (FileName.Length == 0)
            {
                // arguments invalid
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            if (mLogBuffer == null)
            {
                // log buffer is not valid
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
            // create the file
            try
            {
                // Non-zero Concat truncates or creates the file. Zero appends, and FileMode.Append
                // also creates the file when it is missing.
                if (Concat != 0)
                {
                    logFile = new FileStream(FileName, FileMode.Create);
                }
                else
                {
                    logFile = new FileStream(FileName, FileMode.Append);
                }
            }
            catch
            {
                if (logFile != null)
                {
                    logFile.Close();
                }
                // unable to open the file
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            try
            {
                // write the logs
                logFile.Write(mLogBuffer, 0, mLogBuffer.GetLength(0));
                // close the file
                logFile.Close();
            }
            catch
            {
                if (logFile != null)
                {
                    logFile.Close();
                }
                // unable to write in the file
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
        }

        //  PURPOSE:
        //    Saves the whole logs in text format in a file
        //  INPUT:
        //    - FileName in : Path and name of the file where to save the logs.
        //    - Concat in : non-zero to create the file anew, zero to append to it
        //  THROWS:
        //    - ACTIVE_MACILib.InvalidParamException : FileName is empty or the file can't be opened. 
        //  NOTE: 
        //    Mandatory argument.
        // 
        public void SaveTextLogs(String FileName, Int32 Concat)
        {
            System.IO.FileStream logFile = null;

            // check parameters
            if (FileName.Length == 0)
            {
                // arguments invalid
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            if (mLogBuffer == null)
            {
                // Log buffer is not valid
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }

            byte[] LogAsText = null;
            // create the file
            try
            {
                // The text comes from the interpreter, not from mLogBuffer, so LOGINTERPRETER must
                // have been set. It is converted before the file is opened, so a conversion
                // failure leaves the file untouched.
                LogAsText = VectorTools.ToArray(m_LogInterpreter.SerializeAsText(new TextLogFormat()));

                if (Concat != 0)
                {
                    logFile = new FileStream(FileName, FileMode.Create);
                }
                else
                {
                    logFile = new FileStream(FileName, FileMode.Append);
                }
            }
            catch
            {
                if (logFile != null)
                {
                    logFile.Close();
                }
                // unable to open the file
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            try
            {
                // write the logs
                logFile.Write(LogAsText, 0, LogAsText.GetLength(0));
                // close the file
                logFile.Close();
            }
            catch
            {
                if (logFile != null)
                {
                    logFile.Close();
                }
                // unable to write in the file
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.BAD_STATE_ERROR, "");
            }
        }

        //  PURPOSE:
        //    Sets the desired Log parameter.
        //  INPUT:
        //    - ParamName in : The name of the parameter to set. See CMAProperties interface for the names.
        //    - Value in : The value of the parameter.
        //  THROWS:
        //    - ACTIVE_MACILib.InvalidParamException : The value is null, the parameter name is unknown or the value is invalid. 
        public void SetParam(System.String ParamName, System.Object Value)
        {
            // Null is rejected for every parameter name before the switch.
            if (Value == null)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
            }
            try
            {
                switch (ParamName)
                {
                    case "SIZE":
                        // SIZE, NBRLINES, LINESIZE and LOGVERSION are only stored. A negative or
                        // non-numeric value fails Convert.ToUInt32 and ends as INVAL_PARAM.
                        mLogSize = Convert.ToUInt32(Value);
                        break;
                    case "NBRLINES":
                        mNumberOfLine = Convert.ToUInt32(Value);
                        break;
                    case "LINESIZE":
                        mLineSize = Convert.ToUInt32(Value);
                        break;
                    case "LOGVERSION":
                        mLogVersion = Convert.ToUInt32(Value);
                        break;
                    case "LOGBUFFER":
                        // Keeps the caller's array, not a copy. A value that is not a byte array
                        // fails the cast and ends as INVAL_PARAM.
                        mLogBuffer = (byte[])Value;
                        break;
                    case "LOGINTERPRETER":

                        // Setting the interpreter also replaces the buffer with its raw binary
                        // log. A later LOGBUFFER overrides the binary output, but the text output
                        // still comes from the interpreter.
                        m_LogInterpreter = (LogInterpreter)Value;
                        // Raw log rows are joined in order into one buffer, for example rows {1,2}
                        // and {3} become {1,2,3}.
                        mLogBuffer = VectorTools.ToByteArray(m_LogInterpreter.GetLogAsRawBinary());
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


        #endregion Public methods
    }
}
