/*
 * Holds the figures of one terminal database report in eight typed fields, which callers read and
 * write by upper-case name through GetParam and SetParam. The COM interface methods forward
 * straight to those two methods. A name longer than PARAM_MAX_LEN or not in the switch is answered
 * with E_INVALIDARG through MACIExceptionFactory. SetParam narrows each incoming value with
 * Convert to the type of its field.
 */
using System;

namespace ACTIVE_MACILib
{
    /// <summary>
    /// Report of one terminal database, filled by MATerminal.RetrieveMADBReport. COM clients reach
    /// this class only through IMADBReport.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("029186E9-D4E8-43D2-AEEB-A9B346768F97")]
    [System.Runtime.InteropServices.ProgId("ACTIVE_MACILib.MADBReport")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class MADBReport : IMADBReport
    {
        //maximum length of a parameter name
        private const int PARAM_MAX_LEN = 20;

        //report database data member definition
        private ushort mBaseNum;
        /// <summary>
        /// Every field starts at its default (0 or false) until SetParam assigns it. GetParam
        /// returns the current value without knowing whether it was ever set.
        /// </summary>
        private bool mBaseValid;
        private ushort mNbFinger;
        private uint mMaxRec;
        private uint mCurrentRec;
        private uint mFreeRec;
        private ushort mNbFields;
        private uint mTimeStamp;

        #region IMADBReport interface implementation
        /// <summary>
        /// Explicit interface members carry the COM dispatch ids. They delegate to the public
        /// methods, so COM callers and .NET callers get the same checks.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.DispId(1)]
        void IMADBReport.GetParam(string ParamName, ref object Value)
        {
            // The ref parameter is passed through, so the value written by the public GetParam
            // reaches the COM caller.
            this.GetParam(ParamName, ref Value);
        }

        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.DispId(2)]
        void IMADBReport.SetParam(string ParamName, object Value)
        {
            this.SetParam(ParamName, Value);
        }
        #endregion IMADBReport interface implementation

        #region impementation of GetParam & SetParam
        /// <summary>
        /// Get Parameter; an unknown name gives E_INVALIDARG.
        /// </summary>
        public void GetParam(string ParamName, ref object Value)
        {
            // The length test runs before the name lookup, so a 21-character name is rejected
            // here. A null ParamName throws NullReferenceException on Length, not E_INVALIDARG.
            if (PARAM_MAX_LEN < ParamName.Length)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, string.Empty);
            }
            switch (ParamName)
            {
                // Value receives the field boxed in its own type: ushort for BASENUM, NBFINGER and
                // NBFIELDS, uint for the record counters and TIMESTAMP, and bool for BASEVALID.
                case "BASENUM": Value = this.mBaseNum; break;
                case "BASEVALID": Value = this.mBaseValid; break;
                case "NBFINGER": Value = this.mNbFinger; break;
                case "MAXREC": Value = this.mMaxRec; break;
                case "CURRENTREC": Value = this.mCurrentRec; break;
                case "FREEREC": Value = this.mFreeRec; break;
                case "NBFIELDS": Value = this.mNbFields; break;
                case "TIMESTAMP": Value = this.mTimeStamp; break;
                // The match is case-sensitive, so "basenum" ends here with E_INVALIDARG.
                default:
                    MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Set Parameter value; an unknown name or a value out of range gives E_INVALIDARG.
        /// </summary>
        public void SetParam(string ParamName, object Value)
        {
            if (PARAM_MAX_LEN < ParamName.Length)
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, string.Empty);
            }
            // The try turns every conversion failure into E_INVALIDARG. Convert.ToUInt16(70000)
            // throws OverflowException and Convert.ToUInt16("abc") throws FormatException, and
            // both are caught below.
            try
            {
                switch (ParamName)
                {
                    // Convert accepts any IConvertible. The string "12" and the double 12.0 both
                    // store 12, and 12.6 is rounded to 13 rather than refused.
                    case "BASENUM": this.mBaseNum = Convert.ToUInt16(Value); break;
                    // Non-zero numbers become true, and "True" or "false" are parsed in any case.
                    // A string such as "yes" throws and is reported as E_INVALIDARG.
                    case "BASEVALID": this.mBaseValid = Convert.ToBoolean(Value); break;
                    case "NBFINGER": this.mNbFinger = Convert.ToUInt16(Value); break;
                    case "MAXREC": this.mMaxRec = Convert.ToUInt32(Value); break;
                    case "CURRENTREC": this.mCurrentRec = Convert.ToUInt32(Value); break;
                    case "FREEREC": this.mFreeRec = Convert.ToUInt32(Value); break;
                    case "NBFIELDS": this.mNbFields = Convert.ToUInt16(Value); break;
                    case "TIMESTAMP": this.mTimeStamp = Convert.ToUInt32(Value); break;
                    default:
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, string.Empty);
                        break;
                }
            }
            catch
            {
                // The bare catch also catches an exception raised by the default case above. That
                // exception is replaced by another E_INVALIDARG, so an unknown name and a bad
                // value give the caller the same error.
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, string.Empty);
            }
        }
        #endregion impementation of GetParam & SetParam
    }
}
