/*
 * Checks sign-in, the student panel shown after it, and sign-out against the running site.
 * WebForm1 signs in, and a signed-in session lands on WebForm4. Without a session, WebForm4 sends
 * the browser back to WebForm1. The expected figures are those the site holds for students 9001 to
 * 9003.
 */
using Xunit;

namespace WebApplication2.Tests
{
    public class SignInTests
    {
        [Fact]
        public void KnownNumberOpensHomeAndSignedInSkipsSignIn()
        {
            var browser = new Browser();
            browser.SignIn("9002");
            Assert.EndsWith("/WebForm4.aspx", browser.Url);
            // While signed in, a request for WebForm1 is redirected to WebForm4.
            browser.Get("WebForm1.aspx");
            Assert.EndsWith("/WebForm4.aspx", browser.Url);
        }

        [Fact]
        public void UnknownNumberIsRefused()
        {
            var browser = new Browser();
            // 1234 matches no student, so the browser stays on WebForm1 and lblMessage is set.
            browser.SignIn("1234");
            Assert.EndsWith("/WebForm1.aspx", browser.Url);
            Assert.Equal("دانشجویی با کد وارد شده وجود ندارد", browser.Text("lblMessage"));
        }

        [Fact]
        public void PanelShowsTheStudentsRecord()
        {
            var browser = new Browser();
            browser.SignIn("9002");
            Assert.Equal("دانشجوی عزیز مریم احمدی خوش آمدید", browser.Text("lblUser"));
            Assert.Equal("مریم احمدی", browser.Text("lblName"));
            Assert.Equal("9002", browser.Text("lblStudentID"));
            Assert.Equal("3", browser.Text("lblTerm"));
            Assert.Equal("24", browser.Text("lblCertificatedUnits"));
            Assert.Equal("17.50", browser.Text("lblLastAVG"));
            Assert.Equal("6", browser.Text("lblLastUnits"));
            Assert.Equal("15.2", browser.Text("lblAvg"));
            // The unit counts agree with each other: 9 passed + 3 failed = 12.
            Assert.Equal("12", browser.Text("lblUnits"));
            Assert.Equal("9", browser.Text("lblPassed"));
            Assert.Equal("3", browser.Text("lblFailed"));
        }

        [Fact]
        public void AllowedUnitsFollowTheLastAverage()
        {
            var browser = new Browser();
            // A first-term student has no averages, shown as "-", and is allowed 20 units.
            browser.SignIn("9001");  // term 1: no average yet
            Assert.Equal("1", browser.Text("lblTerm"));
            Assert.Equal("20", browser.Text("lblCertificatedUnits"));
            Assert.Equal("-", browser.Text("lblLastAVG"));
            Assert.Equal("-", browser.Text("lblAvg"));

            browser = new Browser();
            browser.SignIn("9003");  // last average 11.00
            // A last average of 11.00 lowers the allowance to 14, against 24 for 9002 with 17.50.
            Assert.Equal("14", browser.Text("lblCertificatedUnits"));
        }

        [Fact]
        public void SignOutReturnsToSignIn()
        {
            var browser = new Browser();
            browser.SignIn("9002");
            // Posting __EVENTTARGET with the link's full name fires its postback. Afterwards
            // WebForm4 redirects to WebForm1, which shows the session has ended.
            browser.Post("__EVENTTARGET", browser.Name("lbtnLogout"));
            Assert.EndsWith("/WebForm1.aspx", browser.Url);
            browser.Get("WebForm4.aspx");
            Assert.EndsWith("/WebForm1.aspx", browser.Url);
        }

        [Fact]
        public void HomeLinksToEveryPage()
        {
            var browser = new Browser();
            // Before sign-in, WebForm4 redirects to WebForm1.
            browser.Get("WebForm4.aspx");
            Assert.EndsWith("/WebForm1.aspx", browser.Url);
            browser.SignIn("9002");
            foreach (string page in new[] { "WebForm4.aspx", "WebForm2.aspx", "WebForm5.aspx", "WebForm6.aspx", "Dashboard.aspx" })
                Assert.Contains("href=\"" + page + "\"", browser.Page);
        }
    }
}
