/*
 * Drives lesson selection through the running site. WebForm2 lists lessons and builds a pending
 * list, WebForm3 confirms it, and saving lands on WebForm4. Each test gets a signed-in Browser on
 * WebForm2 through OpenSelection, then presses btnAddToList through Add with the chosen grid rows
 * ticked. Messages are matched with their inline colour style, so a success (Green), a refusal
 * (Red) and the unit total (Blue) are told apart. Only SavedSelectionLocksTheTerm presses the
 * final save, and it uses student 9001.
 */
using Xunit;

namespace WebApplication2.Tests
{
    public class SelectionTests
    {
        static Browser OpenSelection(string studentNo)
        {
            var browser = new Browser();
            browser.SignIn(studentNo);
            browser.Get("WebForm2.aspx");
            return browser;
        }

        /// <summary>
        /// Builds the pairs that Post expects: each ticked row's check box name with "on", as a
        /// browser sends a checked box, then the add button and its caption last. For two codes, 2
        /// * 2 + 2 = 6 entries.
        /// </summary>
        static void Add(Browser browser, params string[] lessonCodes)
        {
            var fields = new string[lessonCodes.Length * 2 + 2];
            for (int i = 0; i < lessonCodes.Length; i++)
            {
                fields[2 * i] = browser.Tick(lessonCodes[i]);
                fields[2 * i + 1] = "on";
            }
            fields[fields.Length - 2] = "btnAddToList";
            fields[fields.Length - 1] = "افزودن به لیست";
            browser.Post(fields);
        }

        [Fact]
        public void ListLeavesOutPassedLessonsAndFollowsTheGroups()
        {
            var browser = OpenSelection("9002");
            // The lessons 9002 passed on the grades page (101, 103 and 105) are absent, while 201,
            // which was failed, is still listed.
            Assert.Equal(new[] { "102", "104", "201", "202", "203", "204" }, browser.ListedLessons());
            // drdlDivided at 1 leaves three lessons, and drdlAmoozeshi at 1 then leaves two of
            // them, so the two filters apply together.
            browser.Post("__EVENTTARGET", browser.Name("drdlDivided"), "drdlDivided", "1");
            Assert.Equal(new[] { "102", "104", "201" }, browser.ListedLessons());
            browser.Post("__EVENTTARGET", browser.Name("drdlAmoozeshi"), "drdlAmoozeshi", "1");
            Assert.Equal(new[] { "104", "201" }, browser.ListedLessons());
        }

        [Fact]
        public void AddedLessonsAreListedWithTheirUnitTotal()
        {
            var browser = OpenSelection("9002");
            Add(browser, "102", "201");
            Assert.Contains("<td>102</td><td>ریاضی عمومی 2</td>", browser.Table("dataGridList"));
            Assert.Contains("<td>201</td><td>مبانی برنامه سازی</td>", browser.Table("dataGridList"));
            Assert.Contains("color:Green;\">درس با کد 102 با موفقیت افزوده شد.", browser.Page);
            // 102 and 201 have 3 units each, so the total is 3 + 3 = 6.
            Assert.Contains("color:Blue;\">تعداد واحد انتخاب شده : 6", browser.Page);
        }

        [Fact]
        public void PrerequisiteNotPassedOrLessonAlreadyListedIsRefused()
        {
            var browser = OpenSelection("9002");
            Add(browser, "202");
            // 202 needs 201, which 9002 failed with 8.00, so nothing is added and the total stays
            // 0.
            Assert.Contains("color:Red;\">خطا در افزودن درس با کد 202 ، پیشنیاز این درس پاس نشده! پیشنیاز : مبانی برنامه سازی", browser.Page);
            Assert.Contains("تعداد واحد انتخاب شده : 0", browser.Page);

            Add(browser, "102");
            Add(browser, "102");
            // The second add of 102 is refused, and the total stays 3, counting 102 only once.
            Assert.Contains("color:Red;\">خطا در افزودن درس با کد 102 ، درس مورد نظر قبلاً به لیست اضافه شده", browser.Page);
            Assert.Contains("تعداد واحد انتخاب شده : 3", browser.Page);
        }

        [Fact]
        public void CoRequisiteMustBeTickedWithTheLesson()
        {
            var browser = OpenSelection("9002");
            Add(browser, "203");
            // On its own, 203 is refused because 204 is neither ticked nor listed.
            Assert.Contains("color:Red;\">خطا در افزودن درس با کد 203 ، همنیاز این درس انتخاب نشده ! همنیاز : 204", browser.Page);
            Assert.Contains("تعداد واحد انتخاب شده : 0", browser.Page);

            Add(browser, "203", "204");  // ticked together
            // When both are ticked in the same post, the check finds 204 and the add succeeds.
            Assert.Contains("درس با کد 203 با موفقیت افزوده شد.", browser.Page);
            Assert.Contains("تعداد واحد انتخاب شده : 4", browser.Page);

            // A new Browser starts a new session with an empty list, so 204 is listed first and
            // 203 then passes on its own.
            browser = OpenSelection("9002");
            Add(browser, "204");
            Add(browser, "203");  // the co-requisite is in the list already
            Assert.Contains("درس با کد 203 با موفقیت افزوده شد.", browser.Page);
        }

        [Fact]
        public void MoreUnitsThanAllowedCannotContinue()
        {
            var browser = OpenSelection("9003");  // 14 units allowed
            Add(browser, "102", "103", "104", "105", "201");
            // The five lessons exceed 9003's limit of 14, so a red message appears.
            Assert.Contains("color:Red;\">تعداد واحد انتخاب شده بیش از حد مجاز می باشد. حداکثر تعداد واحد انتخابی برای شما 14 می باشد.", browser.Page);
            // Continue with too many units keeps the browser on WebForm2 and sets lblMessage0
            // instead of moving on to WebForm3.
            browser.Post("Button1", "ادامه");
            Assert.EndsWith("/WebForm2.aspx", browser.Url);
            Assert.Equal("خطایی پیش آمده. ممکن است تعداد واحد انتخابی شما 0 یا بیش از حد مجاز باشد.", browser.Text("lblMessage0"));
        }

        [Fact]
        public void ContinueNeedsLessonsAndConfirmPageCanEmptyTheList()
        {
            var browser = OpenSelection("9002");
            browser.Post("Button1", "ادامه");
            // An empty list is refused with the same message as a list over the limit.
            Assert.Equal("خطایی پیش آمده. ممکن است تعداد واحد انتخابی شما 0 یا بیش از حد مجاز باشد.", browser.Text("lblMessage0"));

            Add(browser, "102");
            browser.Post("Button1", "ادامه");
            Assert.EndsWith("/WebForm3.aspx", browser.Url);
            Assert.Contains("<td>102</td>", browser.Table("dataGridList"));
            // Button2 on WebForm3 both returns and empties the list. A direct Get of WebForm3 is
            // then sent back to WebForm2.
            browser.Post("Button2", "انصراف و بازگشت");
            Assert.EndsWith("/WebForm2.aspx", browser.Url);
            browser.Get("WebForm3.aspx");  // the list is empty now
            Assert.EndsWith("/WebForm2.aspx", browser.Url);

            // On WebForm2, Button2 leads to WebForm4.
            browser.Post("Button2", "بازگشت");
            Assert.EndsWith("/WebForm4.aspx", browser.Url);
        }

        [Fact]
        public void SavedSelectionLocksTheTerm()
        {
            var browser = OpenSelection("9001");
            Add(browser, "101", "201");
            browser.Post("Button1", "ادامه");
            // Button1 is pressed twice: on WebForm2 to continue, then on WebForm3 to save.
            browser.Post("Button1", "ثبت نهایی");
            Assert.EndsWith("/WebForm4.aspx", browser.Url);

            browser.Get("WebForm2.aspx");
            // Once saved, WebForm2 refuses any new selection.
            Assert.Equal("شما قبلاً انتخاب واحد کرده اید و هم اکنون مجاز به انتخاب واحد نمی باشید", browser.Text("lblMessage0"));

            browser.Get("WebForm6.aspx");
            Assert.Equal("1", browser.Text("cphMain_lblTerm"));
            // The code is 9001 followed by fourteen digits from the moment of saving (8 of date, 6
            // of time), so only its shape can be checked.
            Assert.Matches("^9001[0-9]{14}$", browser.Text("lblEntekhabVahedCode"));
            Assert.Contains("<td>101</td>", browser.Table("gridView1"));
            Assert.Contains("<td>201</td>", browser.Table("gridView1"));
        }
    }
}
