/*
 * Checks that the proxy groups one CSV patient record. A valid record returns a line with the DRG
 * at column 75 and the proxy's release string at the end. An unparsable record returns Success
 * false, the parser's message and no result.
 */
using System.Linq;
using Grouper2023Proxy;
using Xunit;

namespace Grouper2023Proxy.Tests
{
    public class Grouper2023ProxyTests
    {
        /// <summary>
        /// Builds a 75-field record: ten leading fields, exactly 30 diagnosis and 30 procedure
        /// fields (padded with empties, then cut to 30), and five trailing fields.
        /// </summary>
        private static string Record(string diagnoses, string procedures)
        {
            var d = diagnoses.Split(',').Concat(Enumerable.Repeat("", 30)).Take(30);
            var p = procedures.Split(',').Concat(Enumerable.Repeat("", 30)).Take(30);
            return string.Join(",", new[] { "7", "1/3/2022", "6/3/2022", "1", "1/1/1990", "", "", "", "2", "" }.Concat(d).Concat(p).Concat(new[] { "5", "0", "0", "", "1" }));
        }

        [Fact]
        public void GroupPatientDataRecord_ValidRecord_ReturnsGroupedLineWithReleaseDate()
        {
            Grouper2023ProxyIntf proxy = new Grouper2023ProxyImpl();

            Grouper2023ResultIntf result = proxy.GroupPatientDataRecord(Record("K358", "30572-00"));

            Assert.True(result.Success, result.Error);
            var columns = result.Result.Split(',');
            Assert.Equal("G07B", columns[75]);
            Assert.Equal("20220421", columns.Last());
            Assert.Equal("20220421", proxy.GetLogicReleaseDate());
        }

        [Fact]
        public void GroupPatientDataRecord_UnparsableRecord_ReturnsTheParseMessage()
        {
            Grouper2023ResultIntf result = new Grouper2023ProxyImpl().GroupPatientDataRecord(Record("K358", "").Replace("1/3/2022", "2022-03-01"));

            Assert.False(result.Success);
            Assert.Equal("ADM_DATE is not in format dd/mm/yyyy", result.Error);
            Assert.Null(result.Result);
        }
    }
}
