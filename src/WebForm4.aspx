<%@ Page Title="خانه" Language="C#" MasterPageFile="~/Site2.Master" AutoEventWireup="true" CodeBehind="WebForm4.aspx.cs" Inherits="WebApplication2.WebForm4" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphMain" runat="server">
    <p>از پیوندهای بالا بخش مورد نظر را انتخاب کنید.</p>
</asp:Content>
