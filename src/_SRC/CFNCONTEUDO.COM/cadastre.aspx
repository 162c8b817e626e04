<%@ Page Language="C#" AutoEventWireup="true" CodeFile="cadastre.aspx.cs" Inherits="cadastre" %>
<%@ Register TagPrefix="publite" Namespace="PubliteNET.Controls" Assembly="PubliteNET" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Cadastre-se</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Nome: <asp:TextBox ID="txtNome" runat="server" /></p>
        <p>E-mail: <asp:TextBox ID="txtEmail" runat="server" /></p>
        <p>Profissão: <publite:FacadeDropDownList ID="fddlTiposClientes" runat="server" DataTextField="Nome" DataValueField="ID" /></p>
        <p>Telefone: <asp:TextBox ID="txtTelefone" runat="server" /></p>
        <p>Registro profissional: <asp:TextBox ID="txtRegistroProfissional" runat="server" /></p>
        <p>CRN:
            <asp:DropDownList ID="ddlCRN" runat="server">
                <asp:ListItem Value="" Text="" />
                <asp:ListItem>CRN-1</asp:ListItem>
                <asp:ListItem>CRN-2</asp:ListItem>
                <asp:ListItem>CRN-3</asp:ListItem>
                <asp:ListItem>CRN-4</asp:ListItem>
                <asp:ListItem>CRN-5</asp:ListItem>
                <asp:ListItem>CRN-6</asp:ListItem>
                <asp:ListItem>CRN-7</asp:ListItem>
                <asp:ListItem>CRN-8</asp:ListItem>
                <asp:ListItem>CRN-9</asp:ListItem>
                <asp:ListItem>CRN-10</asp:ListItem>
            </asp:DropDownList>
        </p>
        <asp:ImageButton ID="ibtnEnviar" runat="server" ImageUrl="i/enviar.gif" AlternateText="Enviar" OnClick="ibtnEnviar_Click" />
    </form>
</body>
</html>
