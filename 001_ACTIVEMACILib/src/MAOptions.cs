/*
 * Exposes a COM options object whose only working setting is the controller date and time; every
 * other Set...Conf call reports E_NOTIMPL through MACIExceptionFactory. Each IMAOptions member is
 * implemented explicitly with a fixed DispId and forwards to the public method of the same name.
 * SetDateTimeConf stores the text, rewriting the DDMMYYhhmmss form as 20YYMMDDThhmmss, and marks
 * it valid. GetParam returns that text as stored, converted back to the short form, or the
 * validity flag. Reset clears only the flag.
 */
using System;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach these methods only through IMAOptions, so
    /// late-bound callers dispatch on the DispId values of the explicit members below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("ACTIVE_MACILib.MAOptions"), Guid("AA8522E7-E4DF-4C8B-8FB3-595EBDD3F951")]
    public class MAOptions : IMAOptions
    {
        /// <summary>
        /// GetParam names: the stored text as is, the stored text converted back to the day-first
        /// short form, and the validity flag.
        /// </summary>
        internal const string DATE_TIME_ISO = "DATETIME_ISO";
        internal const string DATE_TIME_LEGACY_NAME = "DATETIME";
        internal const string DATE_TIME_VALID = "DATETIME_VALID";

        /// <summary>
        /// Holds whatever SetDateTimeConf produced; it starts empty and Reset does not clear it.
        /// </summary>
        private string mDateTime = "";
        /// <summary>
        /// Set to true by a successful SetDateTimeConf and back to false by Reset; false until the
        /// first set.
        /// </summary>
        private bool mDateTimeisValid;

        [ComVisible(true), DispId(12)]
        void IMAOptions.GetParam(string ParamName, ref object Value)
        {
            GetParam(ParamName, ref Value);
        }

        [ComVisible(true), DispId(11)]
        void IMAOptions.Reset()
        {
            Reset();
        }

        [ComVisible(true), DispId(1)]
        void IMAOptions.SetAppConf(short HostCom, short Mode, int LogFile, int AdminIdent, int TimeMask)
        {
            SetAppConf(HostCom, Mode, LogFile, AdminIdent, TimeMask);
        }

        [ComVisible(true), DispId(2)]
        void IMAOptions.SetCntlCardConf(short ReaderType, short B, short N, short C, short Mode)
        {
            SetCntlCardConf(ReaderType, B, N, C, Mode);
        }

        [ComVisible(true), DispId(3)]
        void IMAOptions.SetDateTimeConf(string DateTime)
        {
            SetDateTimeConf(DateTime);
        }

        [ComVisible(true), DispId(13)]
        void IMAOptions.SetFFDConf(short LogEvents, short SendID, int Delay, short PresDetect, short WDCId, short SecureLevel)
        {
            SetFFDConf(LogEvents, SendID, Delay, PresDetect, WDCId, SecureLevel);
        }

        [ComVisible(true), DispId(4)]
        void IMAOptions.SetGUIConf(int ChangeLanguage, int DisplayHour, short WelcomeField1, short WelcomeField2, short IdleTime)
        {
            SetGUIConf(ChangeLanguage, DisplayHour, WelcomeField1, WelcomeField2, IdleTime);
        }

        [ComVisible(true), DispId(5)]
        void IMAOptions.SetLanguageConf(short Language)
        {
            SetLanguageConf(Language);
        }

        [ComVisible(true), DispId(6)]
        void IMAOptions.SetNetWorkConf(string IpAdress, string Subnet, string Gateway)
        {
            SetNetWorkConf(IpAdress, Subnet, Gateway);
        }

        [ComVisible(true), DispId(7)]
        void IMAOptions.SetRelayConf(int Mode, int TimeOut)
        {
            SetRelayConf(Mode, TimeOut);
        }

        [ComVisible(true), DispId(8)]
        void IMAOptions.SetSerialLinkConf(short IdPort, short speed, short databits, short stopbits, short parity, short flowcontrol, int send, short format)
        {
            SetSerialLinkConf(IdPort, speed, databits, stopbits, parity, flowcontrol, send, format);
        }

        [ComVisible(true), DispId(9)]
        void IMAOptions.SetWiDCConf(short ID, int Send)
        {
            SetWiDCConf(ID, Send);
        }

        [ComVisible(true), DispId(10)]
        void IMAOptions.SetWiDCOptionsConf(short FacilityCode, short DataClockLevel, int LedIn, int LedOutCardPresent)
        {
            SetWiDCOptionsConf(FacilityCode, DataClockLevel, LedIn, LedOutCardPresent);
        }


        public void GetParam(string ParamName, ref object Value)
        {
            try
            {
                switch (ParamName)
                {
                    case DATE_TIME_ISO:
                        Value = this.mDateTime;
                        break;

                    case DATE_TIME_LEGACY_NAME:
                        // Reverses the SetDateTimeConf rewrite: a stored 20YYMMDDThhmmss drops its
                        // first two year digits and becomes DDMMYYhhmmss. Regex.Replace leaves
                        // input that does not match the whole pattern unchanged, so a value stored
                        // in any other form comes back exactly as stored.
                        Value = System.Text.RegularExpressions.Regex.Replace(this.mDateTime, "^\\d{2}(?<year>\\d{2})(?<month>\\d{2})(?<day>\\d{2})T(?<hour>\\d{2})(?<minute>\\d{2})(?<second>\\d{2})$", "${day}${month}${year}${hour}${minute}${second}");
                        break;

                    case DATE_TIME_VALID:
                        Value = this.mDateTimeisValid;
                        break;

                    default:
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
                        break;
                }
            }
            catch
            {
                // Any failure inside the switch, including the one raised for a name outside the
                // three constants, is reported as E_INVALIDARG.
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
        }

        public void Reset()
        {
            // Only the flag is cleared. mDateTime keeps its text, so after Reset DATETIME_ISO
            // still returns the last value while DATETIME_VALID reads false.
            this.mDateTimeisValid = false;
        }

        /// <summary>
        /// This and the other setters below, apart from SetDateTimeConf, ignore their arguments and
        /// only report E_NOTIMPL.
        /// </summary>
        public void SetAppConf(short HostCom, short Mode, int LogFile, int AdminIdent, int TimeMask)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetCntlCardConf(short ReaderType, short B, short N, short C, short Mode)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetDateTimeConf(string DateTime)
        {
            try
            {
                // A twelve-digit DDMMYYhhmmss string is rewritten as 20YYMMDDThhmmss, with the
                // year first and the century fixed at 20. Any other string, including one already
                // in the long form, matches nothing, is stored unchanged and still counts as
                // valid.
                this.mDateTime = System.Text.RegularExpressions.Regex.Replace(DateTime, "^(?<day>\\d{2})(?<month>\\d{2})(?<year>\\d{2})(?<hour>\\d{2})(?<minute>\\d{2})(?<second>\\d{2})$", "20${year}${month}${day}T${hour}${minute}${second}");
                this.mDateTimeisValid = true;
            }
            catch
            {
                // A null argument makes Regex.Replace throw ArgumentNullException before any
                // assignment, so the stored text and the flag keep their old values and the call
                // reports E_INVALIDARG.
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG, "");
            }
        }

        public void SetFFDConf(short LogEvents, short SendID, int Delay, short PresDetect, short WDCId, short SecureLevel)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetGUIConf(int ChangeLanguage, int DisplayHour, short WelcomeField1, short WelcomeField2, short IdleTime)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetLanguageConf(short Language)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetNetWorkConf(string IpAdress, string Subnet, string Gateway)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetRelayConf(int Mode, int TimeOut)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetSerialLinkConf(short IdPort, short speed, short databits, short stopbits, short parity, short flowcontrol, int send, short format)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetWiDCConf(short ID, int Send)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }

        public void SetWiDCOptionsConf(short FacilityCode, short DataClockLevel, int LedIn, int LedOutCardPresent)
        {
            MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_NOTIMPL, "");
        }
    }
}
