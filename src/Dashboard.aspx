<%@ Page Title="پیش بینی" Language="C#" MasterPageFile="~/Site2.Master" AutoEventWireup="true" CodeBehind="Dashboard.cs" Inherits="WebApplication2.WebForm7" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphMain" runat="server">
    <asp:GridView ID="gridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="No" HeaderText="ردیف" />
            <asp:BoundField DataField="LessonName" HeaderText="نام درس" />
            <asp:BoundField DataField="LessonCode" HeaderText="کد درس" />
            <asp:BoundField DataField="Units" HeaderText="واحد" />
            <asp:BoundField DataField="score" HeaderText="نمره پیش بینی" />
        </Columns>
    </asp:GridView>
    <p>
        معدل پیش بینی: <asp:Label ID="lblAvg" runat="server"></asp:Label>
        هوش تحصیلی: <asp:Label ID="lblHoosh" runat="server"></asp:Label>
        سختکوشی: <asp:Label ID="lblSakht" runat="server"></asp:Label>
        پیشرفت: <asp:Label ID="lblVaziat" runat="server"></asp:Label>
    </p>
</asp:Content>
