/*
 * Fills five highlight literals on the home page. For each slot from 1 to 5 it builds a fresh
 * Destaques request with only Item.Posicao set and passes it to PubliteNET.Facade.DestaqueLer.
 * When a result comes back, its Conteudo fields are formatted into an HTML fragment for the
 * matching literal. Slot 1 shows an image, the menu name, a title and a link. Slots 2 to 4 share a
 * date, title and summary layout, and slot 5 shows a linked cover image with the menu name and
 * summary.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using PubliteNET.DataTransferObject;


using PubliteNET.ValueObject;

public partial class _Default : System.Web.UI.Page
{
    #region Eventos

    /// <summary>
    /// The five facade lookups run only on the first request; postbacks skip them entirely.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {        
        if (!IsPostBack)
        {
            ListarDestaques();
        }
    }

    #endregion

    #region Métodos

    private void ListarDestaques()
    {
        Int32 idImagem;
        PubliteNET.DataTransferObject.Destaques objDestaquesDTO = new PubliteNET.DataTransferObject.Destaques();
        // Posicao is the only filter set on the request, so the slot number alone selects the
        // highlight.
        objDestaquesDTO.Item.Posicao = 1;

        // The facade's result replaces the request object. A null return means that slot has no
        // highlight, so its block is skipped and the literal keeps its markup text.
        objDestaquesDTO = PubliteNET.Facade.DestaqueLer(objDestaquesDTO);
        if (objDestaquesDTO != null)
        {
            // A missing image id becomes 0, so the tag points at imagem.aspx?id=0. That page looks
            // up image 0 and, if the lookup returns null, redirects to semimagem.gif.
            idImagem = objDestaquesDTO.Conteudo.Item.IDImagem ?? 0;

            // Placeholders {3} and {5} build the conteudo.aspx link from the item's menu and
            // content ids, and {4}, the Destaque text, is the link label. All values are inserted
            // as they come, without HTML encoding.
            litDestaque1.Text = String.Format(@"<div id=""destaque"">
                        <img src=""i/dobra.gif"" alt="" "" class=""dobra"" />
                        <img src=""imagem.aspx?id={0}"" alt="" "" align=""left"" class=""foto"" />
                        <h6>
                            {1}</h6>
                        <h3>
                            {2}</h3>
                        <p>
                            <a href=""conteudo.aspx?idMenu={3}&idConteudo={5}"">{4}</a></p>
                    </div>", idImagem, objDestaquesDTO.Conteudo.Menu.Nome, objDestaquesDTO.Conteudo.Item.Titulo, objDestaquesDTO.Conteudo.Item.IDMenu, objDestaquesDTO.Conteudo.Item.Destaque, objDestaquesDTO.Conteudo.Item.ID.Value.ToString());

        }

        // A new request object is needed for each slot, because the variable now holds the
        // previous slot's result or null.
        objDestaquesDTO = new PubliteNET.DataTransferObject.Destaques();
        objDestaquesDTO.Item.Posicao = 2;

        objDestaquesDTO = PubliteNET.Facade.DestaqueLer(objDestaquesDTO);
        if (objDestaquesDTO != null)
        {
            // Slots 2 to 4 use this same template: the date as dd/MM/yyyy, then the title, the
            // summary and a "Leia mais" link. The link writes IdMenu, and conteudo.aspx still
            // finds it as IDMenu because ASP.NET query-string lookup ignores case.
            litDestaque2.Text = String.Format(@"<p class=""hora"">
                                        {0}
                                    </p>
                                    <span class=""titulo"">{1}</span><span class=""resumo"">{2}</span>
                                    <a href=""conteudo.aspx?IdMenu={3}&idConteudo={4}"" class=""a"">Leia mais</a>", objDestaquesDTO.Conteudo.Item.Data.Value.ToString("dd/MM/yyyy"), objDestaquesDTO.Conteudo.Item.Titulo, objDestaquesDTO.Conteudo.Item.Destaque, objDestaquesDTO.Conteudo.Item.IDMenu, objDestaquesDTO.Conteudo.Item.ID.Value.ToString());
        }

        objDestaquesDTO = new PubliteNET.DataTransferObject.Destaques();
        objDestaquesDTO.Item.Posicao = 3;

        objDestaquesDTO = PubliteNET.Facade.DestaqueLer(objDestaquesDTO);
        if (objDestaquesDTO != null)
        {
            litDestaque3.Text = String.Format(@"<p class=""hora"">
                                        {0}
                                    </p>
                                    <span class=""titulo"">{1}</span><span class=""resumo"">{2}</span>
                                    <a href=""conteudo.aspx?IdMenu={3}&idConteudo={4}"" class=""a"">Leia mais</a>", objDestaquesDTO.Conteudo.Item.Data.Value.ToString("dd/MM/yyyy"), objDestaquesDTO.Conteudo.Item.Titulo, objDestaquesDTO.Conteudo.Item.Destaque, objDestaquesDTO.Conteudo.Item.IDMenu, objDestaquesDTO.Conteudo.Item.ID.Value.ToString());
        }
        objDestaquesDTO = new PubliteNET.DataTransferObject.Destaques();
        objDestaquesDTO.Item.Posicao = 4;

        objDestaquesDTO = PubliteNET.Facade.DestaqueLer(objDestaquesDTO);
        if (objDestaquesDTO != null)
        {
            litDestaque4.Text = String.Format(@"<p class=""hora"">
                                        {0}
                                    </p>
                                    <span class=""titulo"">{1}</span><span class=""resumo"">{2}</span>
                                    <a href=""conteudo.aspx?IdMenu={3}&idConteudo={4}"" class=""a"">Leia mais</a>", objDestaquesDTO.Conteudo.Item.Data.Value.ToString("dd/MM/yyyy"), objDestaquesDTO.Conteudo.Item.Titulo, objDestaquesDTO.Conteudo.Item.Destaque, objDestaquesDTO.Conteudo.Item.IDMenu, objDestaquesDTO.Conteudo.Item.ID.Value.ToString());
        }
        objDestaquesDTO = new PubliteNET.DataTransferObject.Destaques();
        objDestaquesDTO.Item.Posicao = 5;

        objDestaquesDTO = PubliteNET.Facade.DestaqueLer(objDestaquesDTO);
        if (objDestaquesDTO != null)
        {
            // The placeholder order differs from the text order. {4}, the content id, sits inside
            // the href; {1} is the image id; {3} is the summary shown in parentheses under the
            // bold menu name {2}.
            litDestaque5.Text = String.Format(@"<a href=""conteudo.aspx?IdMenu={0}&idConteudo={4}"">
                                                    <img src=""imagem.aspx?id={1}"" alt=""Revista"" class=""capa"" />                                
                                                </a>
                            
                                <p><strong>{2}</strong>
                                <br />
                                ({3})
                            </p>", objDestaquesDTO.Conteudo.Item.IDMenu.Value, objDestaquesDTO.Conteudo.Item.IDImagem.Value, objDestaquesDTO.Conteudo.Menu.Nome, objDestaquesDTO.Conteudo.Item.Destaque, objDestaquesDTO.Conteudo.Item.ID.Value.ToString());
        }
    }
    #endregion

}
