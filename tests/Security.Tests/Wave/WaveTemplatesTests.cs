/*
 * Checks how WaveTemplates is stored as bytes. Each stored finger is a two-byte length, an info
 * byte and the template data. The tests check parsing of that layout, that PrepareRecord copies
 * only safe captured templates, and that broken lengths are rejected with all statuses cleared.
 */
using System;
using System.Linq;
using QuataNor.Galvenix.Wave;
using Xunit;

namespace Security.Tests.Wave
{
    public class WaveTemplatesTests
    {
        /// <summary>
        /// Thirty consecutive byte values starting at seed, so each finger's data is distinct; for
        /// example Template(30) is 30 to 59.
        /// </summary>
        static byte[] Template(int seed) => Enumerable.Range(seed, 30).Select(i => (byte)i).ToArray();

        // Left: pinky amputated, ring bandaged, middle and index captured; right: pinky captured.
        static WaveTemplates Enrolled()
        {
            var data = new EnrollmentData();
            data.LeftHandSetting.Pinky.FingerStatus = FingerStatus.Amputated;
            data.LeftHandSetting.Ring.FingerStatus = FingerStatus.Bandaged;
            data.UpdateStatusEnrolLeftHand();
            data.UpdateStatusEnrolRightHand();
            // Only the right pinky stays counted on the right hand; the loop then offers templates
            // to all ten numbers and only those that count are kept.
            data.RightHandEnrolled.Ring.FingerStatus = data.RightHandEnrolled.Middle.FingerStatus = data.RightHandEnrolled.Index.FingerStatus = FingerStatus.None;
            for (int n = 1; n <= 10; n++)
                data.SetTemplate(n, Template(n * 10));
            return data.Templates;
        }

        [Fact]
        public void ToBytes_FromBytes_PrepareRecord_KeepSafeTemplates()
        {
            byte[] bytes = Enrolled().ToBytes();
            // pinky, ring: length 1 + Info; middle, index, right pinky: length 31 + Info + template
            Assert.Equal(5 * 3 + 3 * 30, bytes.Length);
            // The high length byte comes first: 0,1 is length 1 with only the info byte, and 0,31
            // is the info byte plus 30 template bytes.
            Assert.Equal(new byte[] { 0, 1, 0x1A, 0, 1, 0x29, 0, 31, 0x38 }, bytes.Take(9));

            var read = new WaveTemplates();
            Assert.True(read.FromBytes(bytes));
            // Entry 2 is the left middle finger, number 3, so it holds Template(3 × 10).
            Assert.Equal(Template(30), read.Templates[2].Template);
            Assert.Equal(FingerStatus.Bandaged, read.Templates[1].FingerStatus);

            var record = new User_DB_record();
            Assert.True(read.PrepareRecord(null, null, record, false));
            // Only safe fingers with data go into the record: left middle 3, left index 4 and
            // right pinky 10.
            Assert.Equal(new sbyte[] { 3, 4, 10 }, record.Templates.Select(t => t.Template_number));
            Assert.Equal(new[] { Template(30), Template(40), Template(100) }, record.Templates.Select(t => t.Template_data));
            Assert.All(record.Templates, t => Assert.Equal(Biofinger_template_type.pk_lite, t.Template_type));
        }

        [Theory]
        [InlineData("")]
        [InlineData("0001")]
        [InlineData("000510FF")]
        [InlineData("00011AFF01")]
        public void FromBytes_RejectsBrokenLengths(string hex)
        {
            var templates = Enrolled();
            byte[] bytes = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();

            Assert.False(templates.FromBytes(bytes));
            // A rejected input leaves no partial result: even the statuses set by Enrolled() are
            // reset to None.
            Assert.All(templates.Templates, t => Assert.Equal(FingerStatus.None, t.FingerStatus));
        }
    }
}
