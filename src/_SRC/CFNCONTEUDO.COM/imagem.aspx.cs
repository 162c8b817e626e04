/*
 * Streams a stored image chosen by the id request value. Page_Load runs on every request: it reads
 * the id, asks PubliteNET.Facade.ImagensLer for that image, and writes the bytes as image/png.
 * When nothing comes back, it redirects to semimagem.gif under the DiretorioImagens app setting.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Drawing2D;

using PubliteNET.DataTransferObject;

public partial class imagem : System.Web.UI.Page
{
	#region Eventos

	protected void Page_Load(object sender,EventArgs e)
	{
		this.ExibirImagem();
	}
	#endregion

    #region Propriedades

    public Int32 IDImagem
    {
        get
        {
            // Request.Params searches form fields, cookies and server variables as well as the
            // query string. An empty value and the literal text "undefined" both map to 0; any
            // other non-numeric text makes Int32.Parse throw.
            if (Request.Params["id"] == null)
            {
                return 0; 
            }
            else
            {
                if (Request.Params["id"] == "")
                    return 0;
                else if (Request.Params["id"] == "undefined")
                    return 0;
                return Int32.Parse(Request.Params["id"]);
            }
        }
    }
    #endregion

    #region Métodos

    private void ExibirImagem()
	{
        Imagens objImagensDTO = new Imagens();
        objImagensDTO.Item.ID = IDImagem;

        objImagensDTO.Item = PubliteNET.Facade.ImagensLer(objImagensDTO.Item);
        if (objImagensDTO.Item != null)
        {
            // Set the content type
            Response.ContentType = "image/png";            

            // Write the file contents in the response
            Response.OutputStream.Write(objImagensDTO.Item.Imagem, 0, objImagensDTO.Item.Imagem.Length);

        }
        else
        {
            // Redirect to "Image Not Found" if the ImageId wasn't found in database
            Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["DiretorioImagens"] + "semimagem.gif", false);
        }
    }
    #endregion
}
