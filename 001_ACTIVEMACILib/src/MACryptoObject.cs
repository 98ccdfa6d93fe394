/*
 * Stores four named crypto-object parameters, reached through GetParam and SetParam with name
 * strings. The explicit IMACryptoObject members carry DispIds and forward to the public methods.
 * An unknown name, or a value that fails conversion, surfaces as ArgumentException via
 * E_INVALIDARG. Clean, which the constructor also runs, resets every field.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("4CE6E73E-32EA-4C6A-B8AD-96FA1FF2F5E0")]
    [ProgId("ACTIVE_MACILib.MACryptoObject")]
    public class MACryptoObject : IMACryptoObject
    {
        #region Constants

        /// <summary>
        /// Names are matched exactly by the switch statements, so "data" in lower case is rejected.
        /// </summary>
        internal const string CRYPTO_OBJECT_PARAM_NAME_DATA = "DATA";
        internal const string CRYPTO_OBJECT_PARAM_NAME_VERSION = "VERSION";
        internal const string CRYPTO_OBJECT_PARAM_NAME_ACTIVATIONDATE = "ACTIVATIONDATE";
        internal const string CRYPTO_OBJECT_PARAM_NAME_VALIDITYDURATION = "VALIDITYDURATION";

        #endregion

        private string mData;
        private string mVersion;
        /// <summary>
        /// Holds days since 1970-01-01, not the dd/MM/yyyy text passed to SetParam.
        /// </summary>
        private int mActivationDate;
        private string mValidityDuration;

        public MACryptoObject()
        {
            Clean();
        }

        [ComVisible(true), DispId(3)]
        void IMACryptoObject.Clean()
        {
            Clean();
        }

        [ComVisible(true), DispId(1)]
        void IMACryptoObject.GetParam(string ParamName, ref object Value)
        {
            GetParam(ParamName, ref Value);
        }

        [ComVisible(true), DispId(2)]
        void IMACryptoObject.SetParam(string ParamName, object Value)
        {
            SetParam(ParamName, Value);
        }

        public void Clean()
        {
            mData = "";
            mVersion = "";
            mActivationDate = 0;
            mValidityDuration = "";
        }

        public void GetParam(string ParamName, ref object Value)
        {
            // The default case throws only to reach the catch, which turns any failure into
            // ArgumentException. A null name also falls to default.
            try
            {
                switch (ParamName)
                {
                    case CRYPTO_OBJECT_PARAM_NAME_DATA:
                        Value = mData;
                        break;
                    case CRYPTO_OBJECT_PARAM_NAME_VERSION:
                        Value = mVersion;
                        break;
                    case CRYPTO_OBJECT_PARAM_NAME_ACTIVATIONDATE:
                        // Returned boxed as an int day count, so a value set as "02/01/1970" reads
                        // back as 1.
                        Value = mActivationDate;
                        break;
                    case CRYPTO_OBJECT_PARAM_NAME_VALIDITYDURATION:
                        Value = mValidityDuration;
                        break;
                    default:
                        throw new Exception();
                }
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);
            }
        }

        public void SetParam(string ParamName, object Value)
        {
            // Any exception in the switch, including a parse failure, becomes E_INVALIDARG, and
            // the field keeps its old value when its conversion fails.
            try
            {
                switch (ParamName)
                {
                    case CRYPTO_OBJECT_PARAM_NAME_DATA:
                        mData = Convert.ToString(Value);
                        break;
                    case CRYPTO_OBJECT_PARAM_NAME_VERSION:
                        mVersion = Convert.ToString(Value);
                        break;
                    case CRYPTO_OBJECT_PARAM_NAME_ACTIVATIONDATE:
                        // The text must match dd/MM/yyyy exactly; "2000-01-01" fails to parse and
                        // is reported as an invalid argument.
                        DateTime activationDate = DateTime.ParseExact( 
                            Convert.ToString(Value),
                            "dd/MM/yyyy",
                            CultureInfo.InvariantCulture);

                        DateTime epoch = new DateTime(1970, 1, 1,
                            0, 0, 0, 0);

                        // The parsed date has no time part, so Days is exact: 01/01/2000 gives
                        // 10957, which is 30 years of 365 days plus 7 leap days. Dates before 1970
                        // give negative counts.
                        mActivationDate = activationDate.Subtract(epoch).Days;
                        break;
                    case CRYPTO_OBJECT_PARAM_NAME_VALIDITYDURATION:
                        mValidityDuration = Convert.ToString(Value);
                        break;
                    default:
                        throw new Exception();
                }
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);
            }
        }
    }
}
