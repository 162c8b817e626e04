<%@ Page Language="C#" AutoEventWireup="true" CodeFile="mapa.aspx.cs" Inherits="mapa" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Mapa do site</title>
</head>
<body>
    <asp:Literal ID="litResultado" runat="server" />
</body>
</html>
