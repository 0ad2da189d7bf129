<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebForm1.TWebForm1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>WebForm1</title>
</head>
<body>
  <form id="Form1" runat="server">
    <asp:Label id="Label1" runat="server" Text="Режим выбора дат" />
    <asp:RadioButtonList id="RadioButtonList1" runat="server" AutoPostBack="True">
      <asp:ListItem Value="0">None</asp:ListItem>
      <asp:ListItem Value="1" Selected="True">Day</asp:ListItem>
      <asp:ListItem Value="2">DayWeek</asp:ListItem>
      <asp:ListItem Value="3">DayWeekMonth</asp:ListItem>
    </asp:RadioButtonList>
    <asp:Calendar id="Calendar1" runat="server" />
    <asp:Label id="Label2" runat="server" />
  </form>
</body>
</html>
