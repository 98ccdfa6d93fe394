/*
 * Declares internal enumerations for SSL protocol versions, tag codes for configuration items, and
 * communication modes, each with explicit numeric values.
 */
using System;
using ACTIVE_MACILib;
using Morpho.MorphoAccess.Maci;

namespace ACTIVE_MACILib
{
    /// <summary>
    /// Enumeration SSLVERSION
    /// </summary>
    internal enum SSLVersion : Byte
    {
        /// <summary>
        /// Zero is the default value of any unassigned SSLVersion.
        /// </summary>
        SSL_UNKNOWN = 0x00,
        SSLv3       = 0x01,
        SSLv2       = 0x02,
        TLSv1       = 0x03
    }

    /// <summary>
    /// Enumeration TAG
    /// </summary>
    internal enum Tag : Byte
    {
        /// <summary>
        /// Numbering starts at one, so default(Tag) matches no named member.
        /// </summary>
        PASSPHRASE      = 0x01,
        PKCS_12         = 0x02,
        TERMINAL_CA     = 0x03,
        COM_TYPE        = 0x04,
        SSL_VERSION     = 0x05
    }

    /// <summary>
    /// Enumeration COM_MODE
    /// </summary>
    internal enum eCOM_MODE : Int32
    {
        /// <summary>
        /// Values are the distinct single bits 1, 2 and 4.
        /// </summary>
        eCOM_ALL_SSL    = 0x1,
        eCOM_ALL_TCP    = 0x2,
        eCOM_AUTO       = 0x4
    }
}
