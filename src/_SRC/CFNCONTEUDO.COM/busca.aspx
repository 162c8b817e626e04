<%@ Page Language="C#" AutoEventWireup="true" CodeFile="busca.aspx.cs" Inherits="busca" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Busca</title>
</head>
<body>
    <asp:Literal ID="litResultado" runat="server" />
</body>
</html>
