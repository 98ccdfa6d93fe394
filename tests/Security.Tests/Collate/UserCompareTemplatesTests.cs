/*
 * Checks UserCompareTemplates in both modes: true pairs reader and database templates by template
 * number, and false pairs the first two by position and numbers them 1 and 2.
 */
using System.Linq;
using ElroVo;
using Xunit;

namespace Security.Tests.Collate
{
    public class UserCompareTemplatesTests
    {
        /// <summary>
        /// C starts like A but is one byte longer, so a match needs the whole content to be equal.
        /// </summary>
        static readonly byte[] A = { 1, 2, 3 }, B = { 4, 5, 6 }, C = { 1, 2, 3, 4 };

        static User_DB_record Record(params (int number, byte[] data)[] templates) =>
            new User_DB_record { Templates = templates.Select(t => new User_templates { Template_number = (sbyte)t.number, Template_data = t.data }).ToList() };

        [Fact]
        public void Compare_Wave_PairsByNumber()
        {
            // Template 8 has no database counterpart and template 7 has no reader data, so both
            // fail alongside 10, and the rows keep the reader's order.
            var compare = new UserCompareTemplates { RecordFromReader = Record((10, A), (9, B), (8, A), (7, null)), RecordFromSqlServer = Record((9, B), (10, C), (7, A)) };

            Assert.False(compare.Compare(true, out string error));
            Assert.Equal("Some templates did not match!", error);
            Assert.Equal(new[] { (10, false), (9, true), (8, false), (7, false) }, compare.Comparison.Select(c => (c.TemplateNumber, c.MatchResult)));
            Assert.Equal("Database (not available)", compare.Comparison[2].InfoSqlServer);
        }

        [Fact]
        public void Compare_Sigma_PairsFirstTwoByPosition()
        {
            // The reader's third template and the database numbers 7 and 8 play no part in the
            // result.
            var compare = new UserCompareTemplates { RecordFromReader = Record((0, A), (0, B), (0, C)), RecordFromSqlServer = Record((7, A), (8, B)) };

            Assert.True(compare.Compare(false, out string error));
            Assert.Equal(new[] { (1, true), (2, true) }, compare.Comparison.Select(c => (c.TemplateNumber, c.MatchResult)));

            compare.Clear();
            Assert.False(compare.Compare(false, out error));
            Assert.Equal("No templates found at the reader!", error);
        }
    }
}
