/*
 * Registers MADBReport under its own COM GUID and ProgId without adding members.
 */
using System;
using System.Runtime.InteropServices;
using ACTIVE_MACILib;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("03B7E31F-4C48-33F6-AD4B-71BB5CA300FD")]
    [ProgId("ACTIVE_MACILib.MADBReportClass")]
    public class MADBReportClass : MADBReport
    {
    }
}
