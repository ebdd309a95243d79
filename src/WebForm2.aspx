<%@ Page Title="انتخاب واحد" Language="C#" MasterPageFile="~/Site2.Master" AutoEventWireup="true" CodeBehind="WebForm2.aspx.cs" Inherits="WebApplication2.WebForm2" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphMain" runat="server">
    <script type="text/javascript">
        function MouseEvents(row, event) {
            row.style.backgroundColor = event.type == "mouseover" ? "#ffffcc" : "";
        }
    </script>
    <p>
        گروه درسی:
        <asp:DropDownList ID="drdlDivided" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdlDivided_SelectedIndexChanged"></asp:DropDownList>
        گروه آموزشی:
        <asp:DropDownList ID="drdlAmoozeshi" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdlAmoozeshi_SelectedIndexChanged"></asp:DropDownList>
    </p>
    <asp:GridView ID="gridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="RowDataBound">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:CheckBox ID="chkBatchAction" runat="server" />
                    <asp:HiddenField ID="LessonCode" runat="server" Value='<%# Eval("LessonCode") %>' />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="LessonCode" HeaderText="کد درس" />
            <asp:BoundField DataField="LessonName" HeaderText="نام درس" />
            <asp:BoundField DataField="UnitNo" HeaderText="واحد" />
            <asp:BoundField DataField="AmoozeshGroupID" HeaderText="گروه آموزشی" />
            <asp:BoundField DataField="DividedGroupID" HeaderText="گروه درسی" />
            <asp:BoundField DataField="PreLessons" HeaderText="پیشنیاز" />
            <asp:BoundField DataField="Emtiaz" HeaderText="امتیاز" />
            <asp:BoundField DataField="Taklif" HeaderText="تکالیف" />
            <asp:BoundField DataField="TeacherName" HeaderText="استاد" />
            <asp:BoundField DataField="ScoreRange" HeaderText="پراکندگی نمرات" />
            <asp:BoundField DataField="TeachingQuality" HeaderText="کیفیت تدریس" />
            <asp:BoundField DataField="PassRatio" HeaderText="نسبت موفقیت" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAddToList" runat="server" Text="افزودن به لیست" OnClick="btnAddToList_Click" />
    <asp:DataGrid ID="dataGridList" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="LessonCode" HeaderText="کد درس" />
            <asp:BoundColumn DataField="LessonName" HeaderText="نام درس" />
            <asp:TemplateColumn HeaderText="واحد">
                <ItemTemplate>
                    <asp:Label ID="lblUnits" runat="server" Text='<%# Eval("Units") %>'></asp:Label>
                </ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:DataGrid ID="dataGridMessage" runat="server" AutoGenerateColumns="false" ShowHeader="false">
        <Columns>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:Label runat="server" Text='<%# Eval("Message") %>' ForeColor='<%# (System.Drawing.Color)Eval("Color") %>'></asp:Label>
                </ItemTemplate>
            </asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <p>
        <asp:Button ID="Button1" runat="server" Text="ادامه" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="بازگشت" OnClick="Button2_Click1" />
    </p>
    <asp:Label ID="lblMessage0" runat="server" ForeColor="Red"></asp:Label>
</asp:Content>
