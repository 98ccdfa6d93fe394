/*
 * Holds six numeric log-report settings for COM clients and exposes them through a name-keyed
 * GetParam/SetParam pair. The explicit IMALogReport methods forward to the public methods. Those
 * match the name case-sensitively against fixed strings, with two accepted names each for the line
 * count and the version, and read or write the matching field. Names over 20 characters, unknown
 * names and failed conversions are passed to MACIExceptionFactory with E_INVALIDARG, and a
 * LOGENABLED value other than 0 or 1 with E_FAIL. No call order is required, since unset fields
 * read as zero.
 */
using System;

namespace ACTIVE_MACILib
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so clients reach the
    /// object only through IMALogReport, and the ProgId lets late-bound clients create it by name.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("483523F4-6F55-4342-9879-D319643555E4")]
    [System.Runtime.InteropServices.ProgId("ACTIVE_MACILib.MALogReport")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class MALogReport : IMALogReport
    {
        //maximum length of a parameter name
        private const int PARAM_MAX_LEN = 20;
        //E_INVALIDARG
        private const int ERROR_INVALIDARG = -2147024809;
        //E_FAIL
        private const int ERROR_FAIL = -2147467259;

        //report log data member definition
        private byte mLogEnabled = new byte();
        /// <summary>
        /// These ushort fields and the byte above start at zero, which is what GetParam returns for
        /// any setting never written.
        /// </summary>
        private ushort mCurrentLine = new ushort();
        private ushort mNbrLines = new ushort();
        private ushort mLineSize = new ushort();
        private ushort mLogdbState = new ushort();        
        private ushort mVersion = new ushort();

        /// <summary>
        /// constructor
        /// </summary>
        public MALogReport()
        {
            //empty constructor..
        }
        #region IMALogReport interface implementation
        /// <summary>
        /// interface implementation for GetParam
        /// </summary>
        /// <param name="ParamName"></param>
        /// <param name="Value"></param>
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.DispId(1)]
        void IMALogReport.GetParam(string ParamName, ref object Value)
        {
            //call real implementation of GetParam
            this.GetParam(ParamName, ref Value);
        }

        /// <summary>
        /// interface implementation for SetParam
        /// </summary>
        /// <param name="UserParamName"></param>
        /// <param name="Value"></param>
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.DispId(2)]
        void IMALogReport.SetParam(string UserParamName, object Value)
        {
            //call real implementation of SetParam
            this.SetParam(UserParamName, Value);
        }
        #endregion IMALogReport interface implementation

        #region impementation of GetParam & SetParam
        /// <summary>
        /// Get Parameter 
        /// </summary>
        /// <param name="ParamName"></param>
        /// <param name="Value"></param>
        public void GetParam(string ParamName, ref object Value)
        {
            // The length check runs before the try, so an over-long name such as one of 21
            // characters is reported as E_INVALIDARG directly; a null name fails on Length here,
            // outside the catch below.
            if (PARAM_MAX_LEN < ParamName.Length)
            {
                MACIExceptionFactory.ThrowMACIException(ERROR_INVALIDARG, string.Empty);
            }
            try
            {
                if (ParamName.Equals("LOGENABLED"))
                {
                    // Assigning to the object parameter boxes the field, so the caller receives a
                    // boxed byte here and a boxed ushort for every other setting.
                    Value = this.mLogEnabled;
                }
                else if (ParamName.Equals("CURRENTLINE"))
                {
                    Value = this.mCurrentLine;
                }
                else if (ParamName.Equals("NBLINES") || ParamName.Equals("NBRLINES"))
                {
                    // NBLINES and NBRLINES read the same field; Equals compares ordinally and
                    // case-sensitively, so "nbrlines" falls through to the else branch.
                    Value = this.mNbrLines;
                }
                else if (ParamName.Equals("LINESIZE"))
                {
                    Value = this.mLineSize;
                }
                else if (ParamName.Equals("LOGDBSTATE"))
                {
                    Value = this.mLogdbState;
                }
                else if (ParamName.Equals("VERSION") || ParamName.Equals("LOGVERSION"))
                {
                    Value = this.mVersion;
                }
                else
                {
                    MACIExceptionFactory.ThrowMACIException(ERROR_INVALIDARG, "");
                }
            }
            catch
            {
                // Any exception raised inside the try, including one coming out of the factory
                // calls above, ends here and is reported again with E_INVALIDARG.
                MACIExceptionFactory.ThrowMACIException(ERROR_INVALIDARG, "");
            }
        }

        /// <summary>
        /// Set Parameter value
        /// </summary>
        /// <param name="UserParamName"></param>
        /// <param name="Value"></param>
        public void SetParam(string UserParamName, object Value)
        {
            if (PARAM_MAX_LEN < UserParamName.Length)
            {
                MACIExceptionFactory.ThrowMACIException(ERROR_INVALIDARG, string.Empty);
            }
            try
            {
                if (UserParamName.Equals("LOGENABLED"))
                {
                    // Convert.ToByte accepts numeric or numeric-string values: 2 converts but
                    // fails the 0-or-1 test and is passed to the factory with E_FAIL, while 300
                    // overflows the conversion and goes to the catch instead.
                    if ((Convert.ToByte(Value) == 0) ||
                      (1 == Convert.ToByte(Value)))
                    {
                        this.mLogEnabled = Convert.ToByte(Value);
                    }
                    else
                    {
                        MACIExceptionFactory.ThrowMACIException(ERROR_FAIL, string.Empty);
                    }
                }
                else if (UserParamName.Equals("CURRENTLINE"))
                {
                    // Convert.ToUInt16 limits each value to 0 through 65535, so 70000 or -1 throws
                    // OverflowException and goes to the catch below; a null Value converts to 0.
                    this.mCurrentLine = Convert.ToUInt16(Value);
                }
                else if (UserParamName.Equals("NBRLINES") || UserParamName.Equals("NBLINES"))
                {
                   this.mNbrLines = Convert.ToUInt16(Value);
                }
                else if (UserParamName.Equals("LINESIZE"))
                {
                    this.mLineSize = Convert.ToUInt16(Value);
                }
                else if (UserParamName.Equals("LOGDBSTATE"))
                {
                    this.mLogdbState = Convert.ToUInt16(Value);
                }
                else if (UserParamName.Equals("LOGVERSION") || UserParamName.Equals("VERSION"))
                {
                    // Both version names write one field, the same pair of aliases GetParam reads.
                    this.mVersion = Convert.ToUInt16(Value);
                }
                else
                {
                    MACIExceptionFactory.ThrowMACIException(ERROR_INVALIDARG, string.Empty);
                }
            }
            catch
            {
                // Conversion failures, such as a non-numeric string, end here before any
                // assignment, so the field keeps its old value, and they are reported with
                // E_INVALIDARG.
                MACIExceptionFactory.ThrowMACIException(ERROR_INVALIDARG, string.Empty);
            }
        }

        #endregion impementation of GetParam & SetParam
    }    
}
