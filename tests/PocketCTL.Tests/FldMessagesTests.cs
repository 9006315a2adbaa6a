/*
 * Checks that FldMessages.GetString returns the fixed English text of each listed FldMsg member,
 * whether or not arguments are passed.
 */
using FlexCelDesigner;
using Xunit;

namespace PocketCTL.Tests
{
    public class FldMessagesTests
    {
        [Theory]
        [InlineData(FldMsg.strDatasets, "Datasets")]
        [InlineData(FldMsg.strExtras, "Extras")]
        [InlineData(FldMsg.strConfigSheet, "Config sheet")]
        [InlineData(FldMsg.strUserDefined, "User defined")]
        [InlineData(FldMsg.strReportVars, "Report variables")]
        [InlineData(FldMsg.strReportExpressions, "Report expressions")]
        [InlineData(FldMsg.strFormats, "Formats")]
        [InlineData(FldMsg.strConfig, "Config")]
        public void GetStringGivesEachMembersText(FldMsg msg, string text)
        {
            Assert.Equal(text, FldMessages.GetString(msg));
            // An extra argument changes nothing, because none of these texts contains a format
            // item.
            Assert.Equal(text, FldMessages.GetString(msg, "unused"));
        }
    }
}
