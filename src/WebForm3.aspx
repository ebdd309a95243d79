<%@ Page Title="تأیید انتخاب واحد" Language="C#" MasterPageFile="~/Site2.Master" AutoEventWireup="true" CodeBehind="WebForm3.aspx.cs" Inherits="WebApplication2.WebForm3" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphMain" runat="server">
    <p>درس های انتخاب شده:</p>
    <asp:DataGrid ID="dataGridList" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="LessonCode" HeaderText="کد درس" />
            <asp:BoundColumn DataField="LessonName" HeaderText="نام درس" />
            <asp:BoundColumn DataField="Units" HeaderText="واحد" />
        </Columns>
    </asp:DataGrid>
    <p>
        <asp:Button ID="Button1" runat="server" Text="ثبت نهایی" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="انصراف و بازگشت" OnClick="Button2_Click" />
    </p>
</asp:Content>
