/*
 * Registers the crypto-object behaviour under a second COM GUID and ProgId and adds no members.
 */
using System;
using System.Runtime.InteropServices;
using ACTIVE_MACILib;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("BF57A4B7-5AA9-33F5-B377-1D8300B00A5F")]
    [ProgId("ACTIVE_MACILib.MACryptoObjectClass")]
    public class MACryptoObjectClass : MACryptoObject
    {
    }
}
