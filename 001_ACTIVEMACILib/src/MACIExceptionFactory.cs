/*
 * Maps COM HRESULT codes to .NET exceptions so that the profile classes can report errors COM
 * callers see as the matching HRESULT. GetMACIException builds the exception and
 * ThrowMACIException throws it.
 */
using System;

namespace ACTIVE_MACILib
{
    internal static class MACIExceptionFactory
    {
        /// <summary>
        /// Standard Windows HRESULTs. unchecked keeps the bit pattern, so 0x80070057 is stored as a
        /// negative int.
        /// </summary>
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int E_NOTIMPL = unchecked((int)0x80004001);

        /// <summary>
        /// Aliases give call sites domain names while sharing the same codes, so each alias maps to
        /// the same exception as its base code.
        /// </summary>
        public const int INVAL_PARAM_ERROR = E_INVALIDARG;
        public const int BAD_STATE_ERROR = E_FAIL;
        // FACILITY_ITF code, so a record without fingerprint is told apart from a bad argument
        public const int ENTRY_NOT_VALID_ERROR = unchecked((int)0x80040201);
        public const int NOT_SUPPORTED_ERROR = E_NOTIMPL;

        public const string ERROR_MSG_INVALIDPARAMETERNAME = "This parameter does not exist";

        public static Exception GetMACIException(int HResult, string message = "")
        {
            switch (HResult)
            {
                case E_OUTOFMEMORY:
                    return new OutOfMemoryException(message);
                case E_INVALIDARG:
                    return new ArgumentException(message);
                case E_NOTIMPL:
                    return new NotImplementedException(message);
                case E_FAIL:
                    // E_FAIL is turned into a COMException that keeps both the message and the
                    // code.
                    return new System.Runtime.InteropServices.COMException(message, HResult);
                default:
                    // Any other code, such as ENTRY_NOT_VALID_ERROR, goes through the runtime's
                    // HRESULT mapping, and the message argument is not used.
                    return System.Runtime.InteropServices.Marshal.GetExceptionForHR(HResult);
            }
        }

        /// <summary>
        /// Always throws, so code after a call never runs; the compiler cannot see this, so callers
        /// still assign out parameters first.
        /// </summary>
        public static void ThrowMACIException(int HResult, string message = "")
        {
            throw GetMACIException(HResult, message);
        }
    }

    /// <summary>
    /// Standard HRESULTs under the names MATerminal uses.
    /// </summary>
    internal static class MaciErrors
    {
        internal static class HResult
        {
            /// <summary>
            /// One nested class per code, each exposing it as HResultCode.
            /// </summary>
            internal static class E_INVALIDARG { public const int HResultCode = MACIExceptionFactory.E_INVALIDARG; }
            internal static class E_NOTIMPL { public const int HResultCode = MACIExceptionFactory.E_NOTIMPL; }
            internal static class E_FAIL { public const int HResultCode = MACIExceptionFactory.E_FAIL; }
        }
    }
}
