/*
 * Checks the grades, past-selection and dashboard pages against the running site. Each test signs
 * in with a fresh Browser, so no session state carries over between tests. The helper Rows turns a
 * table into one string per data row, so whole rows can be compared at once.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApplication2.Tests
{
    public class RecordTests
    {
        /// <summary>The cells of each row of the table whose ID ends with id, as "a|b|c".</summary>
        static string[] Rows(Browser browser, string id)
        {
            // Skip(1) drops the header row. A <td> that has attributes or markup inside matches
            // nothing, so it is left out of the joined string.
            return Regex.Matches(browser.Table(id), "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).Skip(1)
                .Select(row => string.Join("|", Regex.Matches(row.Groups[1].Value, "<td>([^<]*)</td>").Select(cell => cell.Groups[1].Value)))
                .ToArray();
        }

        [Fact]
        public void GradesShowEveryTermOrTheChosenOne()
        {
            var browser = new Browser();
            browser.SignIn("9002");
            browser.Get("WebForm5.aspx");
            Assert.Equal(new[] { "101|ریاضی عمومی 1|3|18.00|قبول", "103|فیزیک 1|3|18.00|قبول", "105|ریاضیات گسسته|3|17.00|قبول", "201|مبانی برنامه سازی|3|8.00|مردود" },
                Rows(browser, "gridView1"));
            // Posting __EVENTTARGET with the list's full name plays the autopostback for term 1.
            // Only 101 and 201 of the four rows remain.
            browser.Post("__EVENTTARGET", browser.Name("drdlTerm"), "drdlTerm", "1");
            Assert.Equal(new[] { "101|ریاضی عمومی 1|3|18.00|قبول", "201|مبانی برنامه سازی|3|8.00|مردود" }, Rows(browser, "gridView1"));
        }

        [Fact]
        public void PastSelectionShowsItsTermsLessons()
        {
            var browser = new Browser();
            browser.SignIn("9002");
            browser.Get("WebForm6.aspx");
            // The expected code is 9002 followed by lblDate and lblTime below with their
            // separators dropped: 9002 + 14040615 + 093000.
            Assert.Equal("900214040615093000", browser.Text("lblEntekhabVahedCode"));
            Assert.Equal("2", browser.Text("cphMain_lblTerm"));
            Assert.Equal("1404/06/15", browser.Text("lblDate"));
            Assert.Equal("09:30:00", browser.Text("lblTime"));
            Assert.Equal(new[] { "103", "105" }, Rows(browser, "gridView1").Select(row => row.Split('|')[0]));
        }

        [Fact]
        public void DashboardNumbersPredictionsFromOneAndAveragesThem()
        {
            var browser = new Browser();
            browser.SignIn("9002");
            browser.Get("Dashboard.aspx");
            Assert.Equal(new[] { "1|ریاضی عمومی 2|102|3|16", "2|ساختمان داده|202|3|14", "3|مبانی برنامه سازی|201|3|12" }, Rows(browser, "gridView1"));
            // This is the mean of the three predictions: (16 + 14 + 12) / 3 = 14.
            Assert.Equal("14", browser.Text("cphMain_lblAvg"));
            Assert.Equal("15", browser.Text("lblHoosh"));
            Assert.Equal("13", browser.Text("lblSakht"));
            Assert.Equal("12", browser.Text("lblVaziat"));

            browser = new Browser();
            browser.SignIn("9003");  // no prediction rows
            browser.Get("Dashboard.aspx");
            // With no predictions the page still renders, and the average shows 0.
            Assert.Equal("0", browser.Text("cphMain_lblAvg"));
        }
    }
}
