<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Início</title>
</head>
<body>
    <asp:Literal ID="litDestaque1" runat="server" />
    <asp:Literal ID="litDestaque2" runat="server" />
    <asp:Literal ID="litDestaque3" runat="server" />
    <asp:Literal ID="litDestaque4" runat="server" />
    <asp:Literal ID="litDestaque5" runat="server" />
</body>
</html>
