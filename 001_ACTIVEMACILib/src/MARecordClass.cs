/*
 * Exposes MARecord under a second COM ProgId and Guid, adding no members.
 */
using System;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("ACTIVE_MACILib.MARecordClass"), Guid("93CBBFA3-D18D-38D3-B1CC-7CAA0565E697")]
    public class MARecordClass : MARecord
    {
    }
}
