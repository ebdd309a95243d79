<%@ Page Title="ورود" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="WebApplication2.WebForm1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphMain" runat="server">
    <p>
        شماره دانشجویی:
        <asp:TextBox ID="txtStudentID" runat="server"></asp:TextBox>
        <asp:Button ID="btnContinue" runat="server" Text="ادامه" OnClick="btnContinue_Click" />
    </p>
    <asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
</asp:Content>
