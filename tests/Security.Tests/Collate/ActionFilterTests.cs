/*
 * Checks that ActionFilter sets each attached checkbox to the default for its log action code. It
 * also checks that the filter follows changes made to the boxes, and that MakeDefaults puts every
 * attached box, a replacement included, back to those defaults.
 */
using System.Linq;
using System.Windows.Forms;
using ElroVo;
using Xunit;
using Code = Transaction_log_action_code;

namespace Security.Tests.Collate
{
    public class ActionFilterTests
    {
        [Fact]
        public void Defaults_ShowGrantsMismatchesAndUserChanges()
        {
            var codes = new[] { Code.Access_granted, Code.Add_user, Code.Biometric_mismatch, Code.Delete_user,
                                Code.Database_deleted, Code.Duress_finger_detected, Code.Fake_finger_detected, Code.User_not_in_DB };
            var filter = new ActionFilter();
            var boxes = codes.Select(c => { var box = new CheckBox(); filter.SetCheckBox(c, box); return box; }).ToArray();
            Assert.Equal(new[] { true, true, true, true, false, false, false, false }, boxes.Select(b => b.Checked));

            // Box 0 is unchecked and reported through ActionChanged, while box 4 is checked with
            // no report, yet the asserts expect the filter to see both.
            boxes[0].Checked = false;
            filter.ActionChanged(boxes[0]);
            boxes[4].Checked = true;
            Assert.False(filter.IsDefaultSet);
            Assert.False(filter.IsActionActiveGetName(Code.Access_granted, out string name));
            Assert.Equal("Access granted", name);
            Assert.True(filter.IsActionActiveGetName(Code.Database_deleted, out name));

            // Attaching a second box for Access_granted gives it the filter's current state,
            // false, not its own true.
            var again = new CheckBox { Checked = true };
            filter.SetCheckBox(Code.Access_granted, again);
            Assert.False(again.Checked);

            filter.MakeDefaults();
            Assert.True(filter.IsDefaultSet);
            Assert.True(again.Checked);
            Assert.False(boxes[4].Checked);
        }
    }
}
