<%@ Page Language="C#" AutoEventWireup="true" CodeFile="enquete.aspx.cs" Inherits="enquete" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Enquete</title>
</head>
<body>
    <asp:Literal ID="litResultado" runat="server" />
</body>
</html>
