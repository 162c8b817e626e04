/*
 * Registers a new customer from a sign-up form. On the first load, the type dropdown is filled
 * through LoadItems with TiposClientes. On submit, the handler checks the required fields in a
 * fixed order and stops at the first empty one with a browser alert that focuses it. It then looks
 * the e-mail up through PubliteNET.Facade.ClientesLer and calls ClientesIncluir only when no
 * record comes back. Every outcome is reported by a startup script registered under the same key,
 * "cadastrese".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PubliteNET.ValueObject;

public partial class cadastre : System.Web.UI.Page
{
    #region Eventos

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            fddlTiposClientes.LoadItems<TiposClientes>();
        }
    }

    protected void ibtnEnviar_Click(object sender, ImageClickEventArgs e)
    {
        // The checks run in the order Nome, E-mail, Profissão, Telefone, and each branch returns,
        // so only the first empty field is reported. Whitespace-only input passes, because
        // IsNullOrEmpty does not trim.
        if (string.IsNullOrEmpty(txtNome.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe o Nome!');document.getElementById('txtNome').focus();", true);
            return;
        }
        if (string.IsNullOrEmpty(txtEmail.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe o E-mail!');document.getElementById('txtEmail').focus();", true);
            return;
        }
        if (string.IsNullOrEmpty(fddlTiposClientes.SelectedValue))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe a Profissão!');document.getElementById('fddlTiposClientes').focus();", true);
            return;
        }
        if (string.IsNullOrEmpty(txtTelefone.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe o Telefone!');document.getElementById('txtTelefone').focus();", true);
            return;
        }

        try
        {
            Clientes objClientesVO = new Clientes();
            // The lookup request carries only the trimmed e-mail, so any existing record with that
            // address sends the flow to the "already registered" alert.
            objClientesVO.Email = txtEmail.Text.Trim();

            objClientesVO = PubliteNET.Facade.ClientesLer(objClientesVO);
            if (objClientesVO == null)
            {
                objClientesVO = new Clientes();
                objClientesVO.Nome = txtNome.Text.Trim();
                objClientesVO.Email = txtEmail.Text.Trim();
                objClientesVO.Telefone = txtTelefone.Text.Trim();
                // The registration number and the CRN status are optional and stay unset when left
                // blank.
                if (!string.IsNullOrEmpty(txtRegistroProfissional.Text))
                {
                    objClientesVO.NumeroIdentificacao = txtRegistroProfissional.Text.Trim();
                }
                if (!string.IsNullOrEmpty(ddlCRN.SelectedValue))
                {
                    objClientesVO.Status = ddlCRN.SelectedValue;
                }
                objClientesVO.Ativado = true;
                // short.Parse throws on a value that is not numeric or does not fit a short. The
                // catch below turns that into the generic error alert.
                objClientesVO.IDTipoCliente = short.Parse(fddlTiposClientes.SelectedValue);
                PubliteNET.Facade.ClientesIncluir(objClientesVO);

                // After a successful insert, form.reset() clears the fields in the browser.
                ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Cadastro efetuado com sucesso!');document.forms[0].reset();", true);
            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('E-mail já cadastrado!');document.getElementById('txtEmail').focus();", true);
            }
        }
        catch (Exception)
        {

            // Any exception from the lookup, the parse or the insert ends here. The exception is
            // discarded and the visitor sees only a retry message.
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Ocorreu um erro seu cadastro não foi efetuado, por favor tente mais tarde!');", true);
        }
    }
    #endregion
}
