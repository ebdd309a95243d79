/*
 * Runs the lesson-selection page for the student held in session. Every load compares the
 * student's current term with the term of their last saved selection, and locks the page when they
 * match. The first load fills the two filter dropdowns and binds the lesson grid. Adding to the
 * list runs each checked grid row through the prerequisite, duplicate and hamniaz checks in that
 * order. Rows that pass are appended to the session table Session["dtList"], the unit total is
 * checked against the student's limit, and messages go to dtError. Button1 re-sums the displayed
 * list and continues to WebForm3 only when it is within the limit and not empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

namespace WebApplication2
{
    public partial class WebForm2 : System.Web.UI.Page
    {
        /// <summary>
        /// Rebuilt on every request in Page_Load.
        /// </summary>
        Repository repo;
        string sess;
        /// <summary>
        /// Recomputed from zero by update and by Button1_Click; it holds nothing between requests.
        /// </summary>
        int units;
        /// <summary>
        /// Both values come from the student's information row on every load, before any handler
        /// runs.
        /// </summary>
        int CertificatedUnits;
        int Term, lastEntekhabVahed;
        /// <summary>
        /// Created fresh by update before the check methods run; those methods add their error rows
        /// to it, so calling them first would fail.
        /// </summary>
        DataTable dtError;


        /// <summary>
        /// The selected dropdown values go to the repository as they are, including "none" for the
        /// first "all" item.
        /// </summary>
        private void getInfo()
        {
            gridView1.DataSource = repo.lessonsGetAll(sess, drdlDivided.SelectedValue, drdlAmoozeshi.SelectedValue);
                gridView1.DataBind();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            repo = new Repository();
            try
            {
                sess = Session["student"].ToString();
            }
            catch
            {
                sess = "";
            }

            if (sess == "")
                Response.Redirect("WebForm1.aspx");

            lastEntekhabVahed = repo.entekhabVahedGetLastTerm(sess);

            DataTable dt = repo.studentGetInformation(sess);
            // Reads the first row only, so the lookup must return at least one row; columns 3 and
            // 2 must hold integers. For example, a row with 3 in column 2 and 20 in column 3 gives
            // Term 3 and CertificatedUnits 20.
            CertificatedUnits = int.Parse(dt.Rows[0][3].ToString());
            Term = int.Parse(dt.Rows[0][2].ToString());

            // A saved selection for the current term disables every input. Loading continues, so
            // the grid still shows read-only.
            if (Term == lastEntekhabVahed)
            {
                lblMessage0.Text = "شما قبلاً انتخاب واحد کرده اید و هم اکنون مجاز به انتخاب واحد نمی باشید";                
                gridView1.Enabled = false;
                btnAddToList.Enabled = false;
                Button1.Enabled = false;
                Button2.Enabled = false;
                dataGridList.Enabled = false;
                dataGridMessage.Enabled = false;
                drdlAmoozeshi.Enabled = false;
                drdlDivided.Enabled = false;
            }


            // On postbacks the dropdowns keep their items and selection from ViewState, so they
            // are filled only once.
            if (!IsPostBack)
            {
                List<DividedGroupID> dividedList = repo.dividedList();
                List<AmoozeshGroupID> amoozeshiList = repo.amoozeshiList();


                drdlAmoozeshi.Items.Clear();
                drdlDivided.Items.Clear();
                // Arrays are one longer than the lists so index 0 holds the "all" item; list entry
                // i goes to slot i+1, e.g. 3 groups give an array of 4.
                ListItem[] ddlItemsDivided = new ListItem[dividedList.Count + 1];
                ListItem[] ddlItemsAmoozeshi = new ListItem[amoozeshiList.Count + 1];

                ddlItemsDivided[0] = new ListItem();
                ddlItemsDivided[0].Text = "<همه>";
                ddlItemsDivided[0].Value = "none";

                ddlItemsAmoozeshi[0] = new ListItem();
                ddlItemsAmoozeshi[0].Text = "<همه>";
                ddlItemsAmoozeshi[0].Value = "none";

                for (int i = 0; i < dividedList.Count; i++)
                {
                    ddlItemsDivided[i + 1] = new ListItem();
                    ddlItemsDivided[i + 1].Text = dividedList[i].Name;
                    ddlItemsDivided[i + 1].Value = dividedList[i].ID.ToString();
                }
                for (int i = 0; i < amoozeshiList.Count; i++)
                {
                    ddlItemsAmoozeshi[i + 1] = new ListItem();
                    ddlItemsAmoozeshi[i + 1].Text = amoozeshiList[i].Name;
                    ddlItemsAmoozeshi[i + 1].Value = amoozeshiList[i].ID.ToString();
                }
                drdlDivided.Items.AddRange(ddlItemsDivided);
                drdlAmoozeshi.Items.AddRange(ddlItemsAmoozeshi);

                // The grid is bound only on the first load, so on a postback its rows, and the
                // checkbox states read by update, come back from ViewState.
                getInfo();
            }
        }




        protected void RowDataBound(object sender, GridViewRowEventArgs e)
        {

            // Set mouse events for the hover effect
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The attributes call a client-side MouseEvents function, which the page's script
                // must define.
                e.Row.Attributes.Add("onmouseover", "MouseEvents(this, event)");
                e.Row.Attributes.Add("onmouseout", "MouseEvents(this, event)");
            }
        }

        protected void btnAddToList_Click(object sender, EventArgs e)
        {
            update();
        }

        /// <summary>
        /// PreLessons holds comma-separated lesson codes, and "" means none. The method stops at
        /// the first code the student has not passed, logs a red error and returns false. The split
        /// pieces are passed untrimmed.
        /// </summary>
        bool isPreLessonPassed(string lessonCode)
        {
            if (repo.lessonGetSingle(lessonCode).PreLessons != "")
            {
                string[] preLesson;

                try
                {
                    preLesson = repo.lessonGetSingle(lessonCode).PreLessons.Split(',');
                }
                catch
                {
                    // If PreLessons is null, the "" test passes and Split throws; the catch leaves
                    // an empty array, so the lesson is accepted.
                    preLesson = new string[0];
                }

                for (int i = 0; i < preLesson.Length; i++)
                {

                    if (repo.lessonIsPassed(preLesson[i], sess) == false)
                    {
                        dtError.Rows.Add("خطا در افزودن درس با کد " + lessonCode + " ، پیشنیاز این درس پاس نشده! پیشنیاز : " + preLesson[i], System.Drawing.Color.Red);
                        return false;
                    }


                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the lesson is not yet in the session list. The match is on LessonName
        /// in column 1, not on the code, so two lessons with the same name count as a duplicate.
        /// </summary>
        bool isLessonAdded(string lessonCode)
        {
            DataTable dt = (DataTable)Session["dtList"];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][1].ToString() == repo.lessonGetSingle(lessonCode).LessonName)
                {
                    dtError.Rows.Add("خطا در افزودن درس با کد " + lessonCode + " ، درس مورد نظر قبلاً به لیست اضافه شده", System.Drawing.Color.Red);
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// A co-requisite code counts as met when a checked grid row carries it, when the student
        /// has passed it, or when it is already in the session list; the error needs all three to
        /// fail. For example, with LessonCode_Q "B,C", a checked B row satisfies B. C, if not
        /// checked, passed or listed, produces an error naming C and returns false. A checked row
        /// counts even if its own lesson fails its checks.
        /// </summary>
        bool isHamniazOK(string lessonCode)
        {

            bool found = true, foundInPassedLessons = true, foundInSelectedLessons = false;

            DataTable dtList = (DataTable)Session["dtList"];

            // No hamniaz row for this lesson means there is nothing to check.
            if (repo.hamniazGet(lessonCode) == null)
                return true;


            if (repo.hamniazGet(lessonCode).LessonCode_Q != "")
            {
                string[] HamNiaz;

                try
                {
                    HamNiaz = repo.hamniazGet(lessonCode).LessonCode_Q.Split(',');
                }
                catch
                {
                    HamNiaz = new string[0];
                }


                for (int i = 0; i < HamNiaz.Length; i++)
                {
                    bool foundInGrid = false;

                    for (int j = 0; j < gridView1.Rows.Count; j++)
                    {
                        CheckBox chk = (CheckBox)gridView1.Rows[j].FindControl("chkBatchAction");
                        HiddenField hidden = (HiddenField)gridView1.Rows[j].FindControl("LessonCode");
                        if (chk.Checked)
                        {
                            if (hidden.Value == HamNiaz[i])
                            {
                                // found is set false by every checked row that does not match, and
                                // true only on a match. The lesson under test is itself checked,
                                // so without a match found ends false.
                                found = true;
                                foundInGrid = true;
                                break;

                            }
                            found = false;
                        }

                    }

                    if (!foundInGrid)
                    {
                        if (repo.lessonIsPassedByCode(HamNiaz[i], sess))
                            foundInPassedLessons = true;
                        else
                        {
                            foundInPassedLessons = false;

                            // An empty session list leaves foundInSelectedLessons as it was. It
                            // can only have become true by matching a row, so an empty list keeps
                            // it false.
                            for (int j = 0; j < dtList.Rows.Count; j++)
                                if (dtList.Rows[j][0].ToString() == HamNiaz[i])
                                {
                                    foundInSelectedLessons = true;
                                    break;
                                }

                                else
                                    foundInSelectedLessons = false;

                        }
                    }

                    if (found==false && foundInPassedLessons == false && foundInSelectedLessons == false)
                    {
                        dtError.Rows.Add("خطا در افزودن درس با کد " + lessonCode + " ، همنیاز این درس انتخاب نشده ! همنیاز : " + HamNiaz[i], System.Drawing.Color.Red);
                        return false;
                    }

                }
            }
            return true;
        }


        /// <summary>
        /// Edits the session table in place. For each checked grid row, in grid order, the three
        /// checks run as a short-circuit chain, so a rejected lesson logs only the first check it
        /// fails. Accepted rows are appended as code, name and units.
        /// </summary>
        void update()
        {
            DataTable dt = (DataTable)Session["dtList"];

            dtError = new DataTable();
            // The table was created on the line above, so this branch always runs.
            if (dtError.Columns.Count == 0)
            {
                dtError.Columns.Add("Message", typeof(string));
                dtError.Columns.Add("Color", typeof(System.Drawing.Color));
            }


            for (int i = 0; i < gridView1.Rows.Count; i++)
            {
                CheckBox chk = (CheckBox)gridView1.Rows[i].FindControl("chkBatchAction");
                HiddenField hidden = (HiddenField)gridView1.Rows[i].FindControl("LessonCode");

                if (chk.Checked == true)
                {
                    if (isPreLessonPassed(hidden.Value))
                        if (isLessonAdded(hidden.Value))
                            if (isHamniazOK(hidden.Value))
                            {
                                dt.Rows.Add(
                                hidden.Value
                                , repo.lessonGetSingle(hidden.Value).LessonName
                                , repo.lessonGetSingle(hidden.Value).UnitNo
                                );

                                dtError.Rows.Add(
                                    "درس با کد " + hidden.Value + " با موفقیت افزوده شد.", System.Drawing.Color.Green);
                            }
                    

                }
            }


            // The total is taken over the whole session list, not just this click's additions. For
            // example, units "3", "2" and "3" give 8; with a limit of 6, a red over-limit row is
            // added.
            units = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                units += int.Parse(dt.Rows[i][2].ToString());

            }

            dtError.Rows.Add("تعداد واحد انتخاب شده : " + units.ToString(), System.Drawing.Color.Blue);

            // Exceeding the limit only adds a message; the lessons stay in the list and in
            // session.
            if (units > CertificatedUnits)
                dtError.Rows.Add("تعداد واحد انتخاب شده بیش از حد مجاز می باشد. حداکثر تعداد واحد انتخابی برای شما " + CertificatedUnits.ToString() +" می باشد."
                , System.Drawing.Color.Red);




            dataGridList.DataSource = dt;
            dataGridList.DataBind();

            dataGridMessage.DataSource = dtError;
            dataGridMessage.DataBind();

            lblMessage0.Text = "";
            Session["dtList"] = dt;

        }

        /// <summary>
        /// Saves the term for WebForm3. The sum comes from the lblUnits labels in dataGridList's
        /// items, not from the session table, so it reflects the list as last bound.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            units = 0;
            Session["term"]=Term.ToString();
            for (int i = 0; i < dataGridList.Items.Count; i++)
            {
                Label label = (Label)dataGridList.Items[i].Cells[2].FindControl("lblUnits");
                units += int.Parse(label.Text);

            }
            // Both conditions are needed: a sum of 8 against a limit of 6 fails, and so does an
            // empty list with a sum of 0.
            if (units <= CertificatedUnits && dataGridList.Items.Count > 0)
            {
                Response.Redirect("WebForm3.aspx");
            }

            else
                lblMessage0.Text = "خطایی پیش آمده. ممکن است تعداد واحد انتخابی شما 0 یا بیش از حد مجاز باشد.";
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-binding replaces the grid rows, so any boxes checked before the filter change are
        /// cleared.
        /// </summary>
        protected void drdlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            getInfo();
        }

        protected void drdlAmoozeshi_SelectedIndexChanged(object sender, EventArgs e)
        {
            getInfo();
        }

        protected void drdlDivided_SelectedIndexChanged(object sender, EventArgs e)
        {
            getInfo();
        }

        /// <summary>
        /// WebForm1 redirects any request with a student in session to WebForm4, so a signed-in
        /// student ends there.
        /// </summary>
        protected void Button2_Click1(object sender, EventArgs e)
        {

            Response.Redirect("WebForm1.aspx");
        }
    }

}
