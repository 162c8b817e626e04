/*
 * Shows one content page for a menu, chosen from the IDMenu and IDConteudo query values.
 * ExibirConteudo resolves the menu through MenusLer, then reads through ConteudosLer either the
 * given content or the menu's principal active content. When no content comes back, it falls
 * through to ExibirMaisConteudo, which lists the menu's active contents, newest first, as links
 * back to this page. All output is built by adding Literal controls to pnlConteudo in order. Menus
 * whose IDTipoMenu is 2 also get dates and source lines.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PubliteNET.ValueObject;

public partial class conteudo : System.Web.UI.Page
{
    #region Propriedades

    /// <summary>
    /// Propriedade que obtém o idmenu
    /// </summary>
    public Int32 IDMenu
    {
        // A missing parameter gives 0, which ExibirConteudo treats as "no menu". A value that is
        // not numeric makes Convert.ToInt32 throw a FormatException.
        get
        {
            if (Request.QueryString["IDMenu"] == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(Request.QueryString["IDMenu"]);
            }
        }
    }

    /// <summary>
    /// Propriedade que obtém o idconteudo
    /// </summary>
    public Int32 IDConteudo
    {
        // Follows the same rule as IDMenu. Here an absent value gives 0, which selects the menu's
        // principal content instead of a specific one.
        get
        {
            if (Request.QueryString["IDConteudo"] == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(Request.QueryString["IDConteudo"]);
            }
        }
    }
    #endregion

    #region Eventos

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ExibirConteudo();
        }
    }
    #endregion

    #region Métodos

    private void ExibirConteudo()
    {
        Menus objMenusVO;
        Conteudos objConteudosVO;
        Literal ltl;

        // Without a menu id, a fixed heading and a "menu not found" message are shown and no
        // lookup is made.
        if (IDMenu == 0)
        {
            litMenu.Text = "CYNEREX";

            ltl = new Literal();
            ltl.Text = "<h3>Entidade Exemplo</h3>";
            pnlConteudo.Controls.Add(ltl);

            ltl = new Literal();
            ltl.Text = "<p>Menu não encontrado!</p>";
            pnlConteudo.Controls.Add(ltl);
            return;
        }

        objMenusVO = new Menus();
        objMenusVO.ID = IDMenu;

        objMenusVO = PubliteNET.Facade.MenusLer(objMenusVO);

        // An unknown menu leaves the panel empty and litMenu unchanged.
        if (objMenusVO == null)
        {
            return;
        }

        litMenu.Text = objMenusVO.Nome;
        objConteudosVO = new Conteudos();
        // With no content id, the filter becomes IDMenu plus Principal plus Ativado; for example,
        // conteudo.aspx?IDMenu=7 shows menu 7's principal active item. With a content id, only ID
        // is set, so the menu is not part of that lookup.
        if (IDConteudo == 0)
        {
            objConteudosVO.IDMenu = objMenusVO.ID;
            objConteudosVO.Principal = true;
            objConteudosVO.Ativado = true;
        }
        else
        {
            objConteudosVO.ID = IDConteudo;
        }

        objConteudosVO = PubliteNET.Facade.ConteudosLer(objConteudosVO);

        if (objConteudosVO != null)
        {
            ltl = new Literal();
            // Titulo, and later Autor and Texto, are concatenated into the markup unencoded, so
            // any HTML stored in them is rendered.
            ltl.Text = "<h3>" + objConteudosVO.Titulo + "</h3>";
            pnlConteudo.Controls.Add(ltl);

            // A missing IDTipoMenu counts as 0, so only type 2 adds the date line and the red
            // "Fonte" line.
            if ((objMenusVO.IDTipoMenu ?? 0) == 2)
            {
                ltl = new Literal();
                ltl.Text = "<p><b>" + objConteudosVO.Data.Value.ToString("dd/MM/yyyy") + "</b></p>";
                pnlConteudo.Controls.Add(ltl);

                ltl = new Literal();
                ltl.Text = "<p><i><font color=\"#ff0000\">Fonte: " + objConteudosVO.Autor + "</font></i></p>";
                pnlConteudo.Controls.Add(ltl);
            }

            ltl = new Literal();
            ltl.Text = "<p>" + objConteudosVO.Texto + "</p>";
            pnlConteudo.Controls.Add(ltl);
        }
        else
        {
            // Reached when ConteudosLer returns null, either because the menu has no principal
            // active item or because the given id matched nothing.
            ExibirMaisConteudo(objMenusVO.ID.Value);
        }
    }

    /// <summary>
    /// Reads the menu again by the id passed in, then lists its active contents. The parameter
    /// hides the IDMenu property, while IDConteudo is still read from the query string to skip the
    /// item currently being viewed.
    /// </summary>
    private void ExibirMaisConteudo(Int32 IDMenu)
    {
        DataSet ds;
        DataTable DT;
        Literal ltl;

        Menus objMenusVO = new Menus();
        objMenusVO.ID = IDMenu;

        objMenusVO = PubliteNET.Facade.MenusLer(objMenusVO);

        if (objMenusVO == null)
        {
            return;
        }

        Conteudos objConteudosVO = new Conteudos();
        objConteudosVO.IDMenu = IDMenu;
        objConteudosVO.Ativado = true;

        ds = PubliteNET.Facade.ConteudosListarDataSet(objConteudosVO);

        // An empty first table goes to the "nothing found" branch, which also overwrites litMenu
        // with the fixed heading.
        if (ds.Tables[0].Rows.Count > 0)
        {
            DT = ds.Tables[0];
            // The sort is applied to DefaultView, and ToTable copies the rows in that order, so
            // the loop sees the newest Data first.
            DT.DefaultView.Sort = "Data DESC";

            foreach (DataRow dr in DT.DefaultView.ToTable().Rows)
            {
                // The ids are compared as strings. When IDConteudo is 0, no row is skipped unless
                // its ID is 0.
                if (dr["ID"].ToString() != IDConteudo.ToString())
                {
                    ltl = new Literal();

                    if ((objMenusVO.IDTipoMenu ?? 0) == 2)
                    {
                        // Placeholder {3} is the formatted date, printed in red before the link
                        // for type-2 menus only.
                        ltl.Text = string.Format("<p>&raquo; <font color=\"#ff0000\">{3}</font> - <a href=\"conteudo.aspx?IDMenu={0}&IDConteudo={1}\" class=\"maisconteudo\">{2}</a></p>", dr["IDMenu"], dr["ID"], dr["Titulo"], Convert.ToDateTime(dr["Data"]).ToString("dd/MM/yyyy"));
                    }
                    else
                    {
                        ltl.Text = string.Format("<p>&raquo; <a href=\"conteudo.aspx?IDMenu={0}&IDConteudo={1}\" class=\"maisconteudo\">{2}</a></p>", dr["IDMenu"], dr["ID"], dr["Titulo"]);
                    }
                    pnlConteudo.Controls.Add(ltl);
                }
            }
        }
        else
        {
            litMenu.Text = "CYNEREX";

            ltl = new Literal();
            ltl.Text = "<h3>Entidade Exemplo</h3>";
            pnlConteudo.Controls.Add(ltl);

            ltl = new Literal();
            ltl.Text = "<p>Nenhum conteúdo encontrado!</p>";
            pnlConteudo.Controls.Add(ltl);
        }
    }
    #endregion
}
