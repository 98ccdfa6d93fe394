/*
 * Holds one DESFire file's parameters in memory. SetFileParameters stores an identifier,
 * communication settings, access right and data, GetFileParameters hands them back, and
 * ReleaseFile drops only the data.
 */
using System.Runtime.CompilerServices;

namespace ACTIVE_MACILib
{
    internal class MADESFireFile
    {
        private string m_FileID = string.Empty;
        private int m_CommSettings = 0;
        private int m_AccessRight = 0;
        private byte[] m_Data = null;

        public MADESFireFile()
        {
            m_Data = null;
            m_CommSettings = 0;
            m_AccessRight = 0;
        }

        internal bool GetFileParameters(out string FileID, out int CommSettings, out int AccessRight, out object Data)
        {
            FileID = m_FileID;
            CommSettings = m_CommSettings;
            AccessRight = m_AccessRight;
            // Hands back the stored array itself, which is null before a successful set or after
            // ReleaseFile. The method always reports true.
            Data = m_Data;
            return true;
        }
        internal void ReleaseFile()
        {
            m_Data = null;
        }
        internal bool SetFileParameters(string FileID, int CommSettings, int AccessRight, object Data)
        {
            string error = string.Empty;
            m_FileID = FileID;
            m_CommSettings = CommSettings;
            m_AccessRight = AccessRight;

            // Identifier and settings are already overwritten before this cast. A Data that is not
            // a byte array returns false and leaves m_Data as it was, while a null Data casts to
            // null and returns true.
            try
            {
                m_Data = (byte[])Data;
                return true;
            }
            catch (System.InvalidCastException ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }
}
