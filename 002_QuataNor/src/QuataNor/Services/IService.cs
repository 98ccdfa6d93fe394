/*
 * Declares the COM-visible interface for connecting to a terminal and for working with its user
 * database, device settings, picture capture and finger or face enrollment. Apart from
 * SetConnectionData and Disconnect, every method returns a bool and hands back text through an out
 * strError, with any results in further out parameters. The fixed Guid keeps the interface
 * identity stable across builds for COM clients.
 */
using System;
using System.Runtime.InteropServices;

namespace QuataNor.Services
{
    /// <summary> 
    ///  The COM Interface definition for Service
    /// </summary> 
    [Guid("1C27AE93-8C34-4536-BA36-DA9BA1B13B45")]
    [ComVisible(true)]
    public interface IService
    {
        /// <summary>
        /// COM callers bind to the order of these members, so new methods belong at the end and
        /// existing ones should not be reordered or removed.
        /// </summary>
        void SetConnectionData(string strHost, int iPort, int iTimeout);
        bool Connect(out string strError);
        void Disconnect();

        bool COM_UserDB_DeleteAllRecords(out string strError);
        bool COM_UserDB_DeleteRecords(out Reader_DB_DeletedRecords[] result,
                                    out string strError,
                                    string[] listUserIDs);
        bool COM_UserDB_GetFields(out User_DB_fields[] fields, out string strError);
        bool COM_UserDB_GetStatus(out Reader_DB_DB_Status status,
                                    out string strError,
                                    User_type userType);
        bool COM_UserDB_GetUserIDs(out string[] ids, out string strError, User_type userType);
        bool COM_UserDB_GetUsers(out Reader_DB_record[] records,
                                    out string strError,
                                    string[] ids,
                                    User_DB_fields[] fields);
        /// <summary>
        /// Reports failure in two ways: as text in strError and as a number in iErrorCode.
        /// </summary>
        bool COM_UserDB_SetUsers(out string strError,
                                    out int iErrorCode,
                                    Reader_DB_record[] records,
                                    bool bEnableSimilarFingerCheck);

        bool COM_Terminal_Reboot(out string strError);
        bool COM_Terminal_SetDateTime(out string strError);
        /// <summary>
        /// Takes explicit date and time parts, unlike COM_Terminal_SetDateTime, which takes no time
        /// value at all.
        /// </summary>
        bool COM_Terminal_SetDateTime2(out string strError, int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond);
        bool COM_Terminal_PictureCapture(out byte[] picture,
                                            out string strError,
                                            Picture_interface pictureInterface,
                                            Picture_format pictureFormat);
        bool COM_Terminal_ProductGetInfo(out Reader_DB_ProductInfo productInfo,
                                            out string strError,
                                            Product_info_type[] productTypes);
        bool COM_Terminal_RetrievePeripherals(out Terminal_peripherals[] peripherals,
                                                out string strError);
        bool COM_Terminal_SetDuressFinger(out string strError, int iDuressFinger);
        /// <summary>
        /// Optional parameter defaults are copied into each C# caller at compile time, so changing
        /// 10, pkmat or Disabled here does not change callers that are already compiled.
        /// numberOfFingers is an SByte, which limits it to -128 through 127.
        /// </summary>
        bool COM_Enroll(out Reader_DB_EnrollReply reply,
                         out string strError,
                         Enrollment_type enrollmentType,
                         string userID,
                         string userName,
                         string userFName,
                         enumFinger firstFinger,
                         enumFinger secondFinger,
                         SByte numberOfFingers,
                         bool bQuickEnrollment,
                         int timeOutInSeconds = 10,
                         Biofinger_template_type templateFormat = Biofinger_template_type.pkmat,
                         enumFaceAuthRule faceAuth = enumFaceAuthRule.Disabled);
    }
}
