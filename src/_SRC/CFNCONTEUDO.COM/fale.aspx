<%@ Page Language="C#" AutoEventWireup="true" CodeFile="fale.aspx.cs" Inherits="fale" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Portal Exemplo - Fale conosco</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Nome: <asp:TextBox ID="txtNome" runat="server" /></p>
        <p>E-mail: <asp:TextBox ID="txtEmail" runat="server" /></p>
        <p>Assunto: <asp:TextBox ID="txtAssunto" runat="server" /></p>
        <p>Profissão: <asp:TextBox ID="txtProfissao" runat="server" /></p>
        <p>Cidade/Estado: <asp:TextBox ID="txtCidadeEstado" runat="server" /></p>
        <p>Destino:
            <asp:DropDownList ID="ddlDestino" runat="server">
                <asp:ListItem Value="" Text="" />
                <asp:ListItem Value="atendimento@portal.example" Text="Atendimento" />
                <asp:ListItem Value="comunicacao@portal.example" Text="Comunicação" />
                <asp:ListItem Value="fiscalizacao@portal.example" Text="Fiscalização" />
                <asp:ListItem Value="financeiro@portal.example" Text="Financeiro" />
            </asp:DropDownList>
        </p>
        <p>Mensagem: <asp:TextBox ID="txtMensagem" runat="server" TextMode="MultiLine" /></p>
        <asp:ImageButton ID="ibtnEnviar" runat="server" ImageUrl="i/enviar.gif" AlternateText="Enviar" OnClick="ibtnEnviar_Click" />
    </form>
</body>
</html>
