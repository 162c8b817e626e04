<%@ Page Language="C#" AutoEventWireup="true" CodeFile="conteudo.aspx.cs" Inherits="conteudo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Conteúdo</title>
</head>
<body>
    <h2><asp:Literal ID="litMenu" runat="server" /></h2>
    <asp:Panel ID="pnlConteudo" runat="server" />
</body>
</html>
