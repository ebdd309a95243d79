<%@ Page Title="نمرات" Language="C#" MasterPageFile="~/Site2.Master" AutoEventWireup="true" CodeBehind="WebForm5.aspx.cs" Inherits="WebApplication2.WebForm5" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphMain" runat="server">
    <p>
        ترم:
        <asp:DropDownList ID="drdlTerm" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drdlTerm_SelectedIndexChanged"></asp:DropDownList>
    </p>
    <asp:GridView ID="gridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="LessonCode" HeaderText="کد درس" />
            <asp:BoundField DataField="LessonName" HeaderText="نام درس" />
            <asp:BoundField DataField="UnitNo" HeaderText="واحد" />
            <asp:BoundField DataField="Grade" HeaderText="نمره" />
            <asp:BoundField DataField="Passed" HeaderText="وضعیت" />
        </Columns>
    </asp:GridView>
</asp:Content>
