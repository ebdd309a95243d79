<%@ Page Title="انتخاب واحدهای پیشین" Language="C#" MasterPageFile="~/Site2.Master" AutoEventWireup="true" CodeBehind="WebForm6.aspx.cs" Inherits="WebApplication2.WebForm6" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphMain" runat="server">
    <p>
        ترم:
        <asp:DropDownList ID="drdlTerm" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdlTerm_SelectedIndexChanged"></asp:DropDownList>
    </p>
    <p>
        کد انتخاب واحد: <asp:Label ID="lblEntekhabVahedCode" runat="server"></asp:Label>
        ترم: <asp:Label ID="lblTerm" runat="server"></asp:Label>
        تاریخ: <asp:Label ID="lblDate" runat="server"></asp:Label>
        ساعت: <asp:Label ID="lblTime" runat="server"></asp:Label>
    </p>
    <asp:GridView ID="gridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="LessonCode" HeaderText="کد درس" />
            <asp:BoundField DataField="LessonName" HeaderText="نام درس" />
            <asp:BoundField DataField="UnitNo" HeaderText="واحد" />
            <asp:BoundField DataField="AmoozeshGroupID" HeaderText="گروه آموزشی" />
            <asp:BoundField DataField="DividedGroupID" HeaderText="گروه درسی" />
            <asp:BoundField DataField="TeacherName" HeaderText="استاد" />
        </Columns>
    </asp:GridView>
</asp:Content>
