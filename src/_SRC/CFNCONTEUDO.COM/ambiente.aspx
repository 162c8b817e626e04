<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ambiente.aspx.cs" Inherits="ambiente" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Ambiente</title>
</head>
<body>
    <asp:Literal ID="litAmbiente" runat="server" />
</body>
</html>
