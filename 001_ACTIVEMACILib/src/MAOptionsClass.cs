/*
 * Registers the MAOptions behaviour under a second ProgId and Guid, adding no members.
 */
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("ACTIVE_MACILib.MAOptionsClass"), Guid("A25A1ECB-C357-348B-8229-0601BD0EE067")]
    public class MAOptionsClass : MAOptions
    {
    }
}
