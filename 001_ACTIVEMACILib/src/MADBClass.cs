/*
 * Exposes MADB to COM under its own GUID and ProgId, adding no members of its own.
 */
using Morpho.MorphoAccess.Maci;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AA29B875-5E9A-3834-A2AB-06E6BC3C9D4F")]
    [ComVisible(true)]
    [ProgId("ACTIVE_MACILib.MADBClass")]
    public class MADBClass : MADB
    {
    }
}
