/*
 * Publishes the content list as an RSS feed. The response is typed as XML, and RSSHelper writes
 * the document and channel header straight to the response writer. All contents are fetched
 * through the facade and sorted newest first, with one item per row. The channel and the document
 * are then closed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PubliteNET.RSS;
using System.Data;
using PubliteNET.ValueObject;
using Facade = PubliteNET.Facade;

public partial class RSS : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Response.ContentType = "text/xml";
        RSSHelper rssHelper = new RSSHelper(this.Page.Response.Output);
        rssHelper.WriteStartDocument();
        rssHelper.WriteStartChannel("Portal Exemplo RSS Feed", "http://www.portal.example/", "Conteúdos");

        var ds = Facade.ConteudosListarDataSet(new Conteudos());
        // When the facade returns no tables, no items are written and the method returns here.
        if(ds.Tables.Count == 0) {
            return;
        }

        var dv = ds.Tables[0].DefaultView;
        dv.Sort = "Data desc";

        // ToTable copies the sorted view, so this loop gets its rows in descending date order.
        foreach (DataRow dr in dv.ToTable().Rows)
        {
            rssHelper.WriteItem(dr["Titulo"].ToString(),
                "http://www.portal.example/novosite/conteudo.aspx?IdMenu=" + dr["IDMenu"].ToString() + "&idconteudo=" + dr["ID"].ToString(),
                dr["Destaque"].ToString(),
                "Portal Exemplo",
                DateTime.Parse(dr["data"].ToString()));
        }

        rssHelper.WriteEndChannel();
        rssHelper.WriteEndDocument();
        rssHelper.Close();
    }
}
