/*
 * Builds a nested HTML list of all menus as a site map. ExibirMapa loads every menu from
 * MenusListarTodos and writes one list item for each row with Nivel 0. AdicionaSubMenu then
 * recursively appends the rows whose IDMenu equals the parent's ID, scanning the whole table at
 * every level. Both methods write into one shared StringBuilder, and empty ul pairs are removed at
 * the end before the text goes to litResultado.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

using PubliteNET.DataTransferObject;
using PubliteNET.ValueObject;

public partial class mapa : System.Web.UI.Page
{
    #region Eventos

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ExibirMapa();
        }
    }
    #endregion

    #region Métodos

    private void ExibirMapa()
    {
        DataSet ds = PubliteNET.Facade.MenusListarTodos();
        if (ds.Tables[0].Rows.Count > 0)
        {
            string caminho = string.Empty;
            string target = string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.Append("<ul class=\"mapa\">");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (Convert.ToInt32(dr["Nivel"].ToString()) == 0)
                {
                    // A row without a URL links to its content page; for example, ID 12 gives
                    // conteudo.aspx?IDMenu=12. Otherwise the stored URL is used as it is.
                    if (string.IsNullOrEmpty(dr["URL"].ToString()))
                        caminho = "conteudo.aspx?IDMenu=" + dr["ID"].ToString();
                    else
                        caminho = dr["URL"].ToString();

                    // An empty Target adds no attribute, so placeholder {2} leaves only a space
                    // inside the anchor tag.
                    if (string.IsNullOrEmpty(dr["Target"].ToString()))
                        target = "";
                    else
                        target = "target=\"" + dr["Target"].ToString() + "\"";

                    sb.AppendFormat("<li class=\"mapa\"><a href=\"{0}\" title=\"{1}\" {2}>{1}</a>", caminho, dr["Nome"].ToString(), target);
                    AdicionaSubMenu(ref sb, Convert.ToInt32(dr["ID"]), ds);
                    sb.Append("</li>");
                }
            }
            sb.Append("</ul>");
            // Every item gets a sub-list even when it has no children. A leaf therefore carries an
            // empty <ul class="mapa"></ul> inside its li, and this call strips all such pairs.
            sb.Replace("<ul class=\"mapa\"></ul>", "");
            litResultado.Text = sb.ToString();
        }
        else
            litResultado.Text = "<p>Nenhum menu encontrado.</p>";
    }

    /// <summary>
    /// The IDMenu parameter is the parent row's ID, and it is compared as text with each row's
    /// IDMenu column. Every call scans all rows, so the work grows with the row count times the
    /// number of items written.
    /// </summary>
    private void AdicionaSubMenu(ref StringBuilder sb, Int32 IDMenu, DataSet ds)
    {
        DataRow dr;
        string caminho = string.Empty;
        string target = string.Empty;

        sb.Append("<ul class=\"mapa\">");

        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            dr = ds.Tables[0].Rows[i];
            // A DBNull IDMenu becomes an empty string, so top-level rows never match a numeric
            // parent id.
            if (IDMenu.ToString() == dr["IDMenu"].ToString())
            {
                if (string.IsNullOrEmpty(dr["URL"].ToString()))
                    caminho = "conteudo.aspx?IDMenu=" + dr["ID"].ToString();
                else
                    caminho = dr["URL"].ToString();

                if (string.IsNullOrEmpty(dr["Target"].ToString()))
                    target = "";
                else
                    target = "target=\"" + dr["Target"].ToString() + "\"";

                sb.AppendFormat("<li class=\"mapa\"><a href=\"{0}\" title=\"{1}\" {2}>{1}</a>", caminho, dr["Nome"].ToString(), target);
                AdicionaSubMenu(ref sb, Convert.ToInt32(dr["ID"].ToString()), ds);
                sb.Append("</li>");
            }
        }
        sb.Append("</ul>");
    }
    #endregion
}
