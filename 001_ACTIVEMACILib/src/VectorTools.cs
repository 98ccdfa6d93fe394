/*
 * Converts the Maci library's vector wrapper types into plain .NET arrays and checks whether a
 * string is hexadecimal. The ToArray overloads copy element by element. The ToByteArray overloads
 * join a list of byte sequences into one array and report any failure through MACIExceptionFactory
 * as an invalid parameter.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Morpho.MorphoAccess.Maci;

namespace ACTIVE_MACILib
{
    static class VectorTools
    {
        internal static bool IsHexStringBSTR(string hex)
        {
            // Matches one or more hex digits with an optional 0x or 0X prefix and nothing else:
            // "0x1F" and "ff" match, while "" and "1G" do not.
            return Regex.IsMatch(hex, @"\A\b(0[xX])?[0-9a-fA-F]+\b\Z");
        }

        internal static byte[][] ToArray(ByteVectorVector vec) {
            ByteVector[] vecbuf = new ByteVector[vec.Count];
            byte[][] resbuf = new byte[vec.Count][];

            vec.CopyTo(vecbuf);
            for (int i = 0; i < vec.Count; i++)
            {
                // Each inner vector gets its own new array, so the jagged result shares no storage
                // with vec.
                byte[] buffer = new byte[vecbuf[i].Count];
                vecbuf[i].CopyTo(buffer);
                resbuf[i] = buffer;
            }
            return resbuf;
        }

        internal static byte[] ToArray(ByteVector vec)
        {
            byte[] resbuf = new byte[vec.Count];
            vec.CopyTo(resbuf);
            return resbuf;
        }

        internal static string[] ToArray(StringVector vec)
        {
            string[] resbuf = new string[vec.Count];
            vec.CopyTo(resbuf);
            return resbuf;
        }

        internal static byte[] ToByteArray(byte[][] array)
        {
            try
            {
                List<byte> resultlist = new List<byte>();
                #region "Script"
                // Joins the rows in order, so {{1,2},{3}} gives {1,2,3}. A null array or null row
                // throws and is reported as an invalid parameter.
                for (int i = 0; i < array.GetLength(0); ++i)
                {
                    resultlist.AddRange(array[i]);
                }
                byte[] result;
                #endregion

                result = new byte[resultlist.Count];
                resultlist.CopyTo(result);
                return result;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
                return null;
            }
        }

        internal static byte[] ToByteArray(ByteVectorVector vec)
        {
            try
            {
				List<byte> resultlist = new List<byte>();
				#region "Script"
				// Same joining as the overload above, taking each ByteVector of vec in index
				// order.
				for (int i = 0; i < vec.Count; ++i)
				{
					resultlist.AddRange(vec[i]);
				}
				#endregion
				byte[] result = new byte[resultlist.Count];
				resultlist.CopyTo(result);
				return result;
			}
			catch
			{
				MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.INVAL_PARAM_ERROR, "");
				return null;
			}
        }
    }
}
