/*
 * Publishes MALogReport to COM under a separate GUID and ProgId, with no added members.
 */
using System;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EC7C2835-206B-3F74-8FC4-057F665C317F")]
    [ComVisible(true)]
    [ProgId("ACTIVE_MACILib.MALogReportClass")]
    public class MALogReportClass : MALogReport
    {
    }
}
