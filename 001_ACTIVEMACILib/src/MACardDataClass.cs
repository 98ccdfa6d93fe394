/*
 * Registers the card-data behaviour under a second COM GUID and ProgId and adds no members.
 */
using System;
using System.Runtime.InteropServices;
using ACTIVE_MACILib;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("BD215EBE-1535-31DD-B319-0524AD35CBCB")]
    [ProgId("ACTIVE_MACILib.MACardDataClass")]
    public class MACardDataClass : MACardData
    {
    }
}
