/*
 * Registers the DESFire profile behaviour under a second COM GUID and ProgId and adds no members
 * of its own.
 */
using System;
using System.Runtime.InteropServices;
using ACTIVE_MACILib;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("3FDC8FDC-9497-30CF-8E81-D403B0B10B03")]
    [ProgId("ACTIVE_MACILib.MADESFireProfileClass")]
    public class MADESFireProfileClass : MADESFireProfile
    {
    }
}
