/*
 * Exposes MALogs to COM under its own GUID and ProgId; all of its behaviour comes from MALogs.
 */
using Morpho.MorphoAccess.Maci;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("296BCE42-78BD-3AF8-AB3E-CB9E7D7410C0")]
    [ComVisible(true)]
    [ProgId("ACTIVE_MACILib.MALogsClass")]
    public class MALogsClass : MALogs
    {
        
    }
}
