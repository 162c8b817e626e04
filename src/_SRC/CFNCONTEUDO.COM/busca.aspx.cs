using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Data;
using PubliteNET.Controls;
using PubliteNET.ValueObject;
using PubliteNET.DataTransferObject;
using Facade = PubliteNET.Facade;
using PubliteNET.RSS;

public partial class busca : System.Web.UI.Page
{
    /// <summary>
    /// The search runs only on the first request, not on postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.ExibirBusca();
        }
    }

    private void ExibirBusca()
    {
        // The search text comes from the Texto property. Each result row becomes a paragraph with
        // an optional date, its menu's name and a link to the content page.
        DataSet ds = Facade.ConteudosBusca(this.Texto);

        if (ds.Tables[0].Rows.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                sb.Append("<p>");
                DateTime dataPost;
                // Rows whose Data value does not parse get no date prefix.
                if(DateTime.TryParse(dr["Data"].ToString(), out dataPost)) {
                    sb.AppendFormat("{0} - ", dataPost.ToString("dd/MM/yyyy"));
                }
                Menus menus = new Menus();
                menus.ID=  Convert.ToInt32(dr["IDMenu"]);
                // Each result row makes its own MenusLer call to get the menu name.
                menus = Facade.MenusLer(menus);
                sb.AppendFormat("<b>{0}</b><br />", menus.Nome);

                // The title fills both the alt attribute and the link text, through the repeated
                // {2} placeholder.
                sb.AppendFormat("<a href=\"conteudo.aspx?IDMenu={0}&IDConteudo={1}\" alt=\"{2}\">{2}</a>",
                    dr["IDMenu"], dr["ID"], dr["Titulo"]);
                sb.Append("</p>");
            }
            this.litResultado.Text = sb.ToString();
        }
        else
        {
            this.litResultado.Text = "<p>Nenhum conteúdo encontrado.</p>";
        }

    }

    public string Texto
    {
        get
        {
            // A missing q parameter yields an empty string. Otherwise the decoded text loses every
            // apostrophe and semicolon, so "a'b;c" becomes "abc".
            if (Request.QueryString["q"] == null)
                return "";

            string ret = Server.UrlDecode(Request.QueryString["q"]);
            ret = ret.Replace("'", "");
            ret = ret.Replace(";", "");
            return ret;
        }
    }
}
