/*
 * Checks HelperUserID masks with card number 4711 and issue 1: %3 keeps the last three digits, %-3
 * the first three, 06 and -06 both pad to six, and an unknown format drops its tag.
 */
using ElroVo.Global;
using Xunit;

namespace Security.Tests.Collate
{
    public class HelperUserIDTests
    {
        [Theory]
        [InlineData("{F_CD_NUM}{F_CD_ISSUE1}", "47111")]
        [InlineData("{F_CD_NUM%3}", "711")]
        [InlineData("{F_CD_NUM%-3}", "471")]
        [InlineData("{f_cd_num%-06}{F_CD_ISSUE1}", "0047111")]
        [InlineData("{F_CD_NUM%06}{F_CD_ISSUE1}", "0047111")]
        [InlineData("{F_CD_NUM%-06", "4711")]
        [InlineData("{F_CD_NUM%X}{F_CD_ISSUE1}", "1")]
        public void ToUserID_AppliesMask(string mask, string userID)
        {
            var hui = new HelperUserID { Mask = mask, CardNumber = "4711", Issue = "1" };
            hui.ToUserID();
            Assert.Equal(userID, hui.UserID);
        }
    }
}
