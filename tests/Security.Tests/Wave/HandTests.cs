/*
 * Checks the hand rules in the enrollment model. A hand can be enrolled only with a safe finger,
 * templates are kept only on safe fingers of that hand, and a later status change can drop a
 * template. The Left helper builds a left hand from enum names, and the last test checks the
 * record that PrepareEnrollmentData fills.
 */
using System;
using System.Linq;
using QuataNor.Galvenix.Wave;
using Xunit;

namespace Security.Tests.Wave
{
    public class HandTests
    {
        // statuses of pinky, ring, middle and index, e.g. "Safe,Amputated,Safe,Bandaged"
        internal static LeftHand Left(string statuses)
        {
            var hand = new LeftHand();
            // Enum.Parse is case-sensitive and takes member names, and fewer than four items makes
            // the indexing below throw.
            var s = statuses.Split(',').Select(x => (FingerStatus)Enum.Parse(typeof(FingerStatus), x)).ToArray();
            hand.Pinky.FingerStatus = s[0]; hand.Ring.FingerStatus = s[1]; hand.Middle.FingerStatus = s[2]; hand.Index.FingerStatus = s[3];
            return hand;
        }

        [Theory]
        [InlineData("Safe,Safe,Safe,Safe", true)]
        [InlineData("Bandaged,Amputated,Amputated,Safe", true)]
        [InlineData("Bandaged,Amputated,Bandaged,Amputated", false)]
        [InlineData("None,None,None,None", false)]
        public void CanEnrol_NeedsOneSafeFinger(string statuses, bool expected)
        {
            Assert.Equal(expected, Left(statuses).CanEnrol);
        }

        [Theory]
        [InlineData("1,2,3,4", true)]
        [InlineData("2", false)]
        [InlineData("9,10", false)]
        public void SetTemplate_KeepsOnlySafeFingersOfTheHand(string numbers, bool enrolled)
        {
            var data = new EnrollmentData();
            data.LeftHandSetting.Ring.FingerStatus = FingerStatus.Amputated;
            data.BeforeEnrolLeftHand();
            // These calls carry the setting's amputated ring over to LeftHandEnrolled, which is
            // why the ring never gets a template.
            data.UpdateStatusEnrolLeftHand();
            foreach (var n in numbers.Split(',').Select(int.Parse))
                data.LeftHandEnrolled.SetTemplate(n, new byte[30]);

            Assert.Equal(enrolled, data.LeftHandEnrolled.IsEnrolled);
            Assert.Null(data.LeftHandEnrolled.Ring.Template);

            // a template on a finger later marked bandaged no longer counts
            data.LeftHandSetting.MakeSafeStatus();
            data.LeftHandSetting.Pinky.FingerStatus = data.LeftHandSetting.Middle.FingerStatus = data.LeftHandSetting.Index.FingerStatus = FingerStatus.Bandaged;
            data.UpdateStatusEnrolLeftHand();
            Assert.False(data.LeftHandEnrolled.IsEnrolled);
        }

        [Fact]
        public void PrepareEnrollmentData_SendsEachFingerWithItsStatus()
        {
            var record = new User_DB_record();
            Left("Bandaged,Amputated,Safe,Safe").PrepareEnrollmentData(record);

            // Every finger gets an entry, whatever its status, numbered 1 to 4 from pinky to
            // index.
            Assert.Equal(new sbyte[] { 1, 2, 3, 4 }, record.Templates.Select(t => t.Template_number));
            Assert.Equal("bandaged,amputated,safe,safe", string.Join(",", record.Templates.Select(t => t.Finger_status)));
            // Each entry gets a 2048-byte buffer even though no template was captured.
            Assert.All(record.Templates, t => Assert.Equal(2048, t.Template_data.Length));
        }
    }
}
