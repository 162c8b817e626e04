/*
 * Shows the results of one poll and links to the others. ExibirEnquete asks
 * PubliteNET.Facade.EnquetesLer for the poll named by the id query value, or for the principal
 * poll when no id is given. It sums the votes of all answers and uses that total to print each
 * answer's count and percentage bar. It then appends links to the polls returned by EnqueteListar,
 * skipping the current id. The whole HTML is written into litResultado in one assignment.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.Collections.Generic;

using PubliteNET.DataTransferObject;
using PubliteNET.ValueObject;

public partial class enquete : System.Web.UI.Page
{
    #region Propriedades

    /// <summary>
    /// Propriedade que obtém o id da enquete
    /// </summary>
    public Int32 IDEnquete
    {
        // A missing id gives 0, which switches the lookup to the principal poll. An id that is not
        // numeric makes Convert.ToInt32 throw.
        get
        {
            if (Request.QueryString["id"] == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(Request.QueryString["id"]);
            }
        }
    }
    #endregion

    #region Eventos

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ExibirEnquete();
        }
    }
    #endregion

    #region Métodos

    private void ExibirEnquete()
    {
        StringBuilder sb;
        PubliteNET.DataTransferObject.Enquetes objEnquetes = new PubliteNET.DataTransferObject.Enquetes();
        if (IDEnquete > 0)
        {
            objEnquetes.Item.ID = IDEnquete;
        }
        else
        {
            objEnquetes.Item.Principal = true;
        }
        objEnquetes = PubliteNET.Facade.EnquetesLer(objEnquetes);

        if (objEnquetes != null)
        {
            sb = new StringBuilder();
            sb.AppendFormat("<h3>{0}</h3>", objEnquetes.Item.Pergunta);
            Int32 totalvotos = 0;
            decimal calculo = 0;
            // The first pass only totals the votes, because each percentage needs the full sum
            // before any answer is written.
            foreach (EnquetesRespostas enqres in objEnquetes.ListaEnquetesRespostas)
            {
                totalvotos += enqres.Votos.Value;
            }
            foreach (EnquetesRespostas enqres in objEnquetes.ListaEnquetesRespostas)
            {
                sb.Append("<p>");
                sb.AppendFormat("<b>{0}</b> - {1} voto(s)<br />", enqres.Resposta, enqres.Votos.Value.ToString());

                // For example, 3 of 8 votes gives 37.5. The bar width uses Convert.ToInt32, which
                // rounds half to even, so the width becomes 38% while the label keeps two
                // decimals. A zero total gives 0 for every answer instead of dividing by zero.
                calculo = totalvotos > 0 ? (enqres.Votos.Value * 100) / Convert.ToDecimal(totalvotos) : 0;
                sb.AppendFormat("<table width=\"{0}%\" cellpadding=\"2\" cellspacing=\"0\" class=\"enqueteresultado\"><tr><td>{1}%</td></tr></table>", Convert.ToInt32(calculo), calculo.ToString("##0.00"));
                sb.Append("</p>");
            }
            sb.AppendFormat("<p>Total de votos: <b>{0}</b>.</p>", totalvotos);

            IList<PubliteNET.ValueObject.Enquetes> lista = PubliteNET.Facade.EnqueteListar(new PubliteNET.ValueObject.Enquetes());
            if (lista != null)
            {
                sb.Append("<p>&nbsp;</p><p><b>Veja também .:</b></p>");
                foreach (PubliteNET.ValueObject.Enquetes enq in lista)
                {
                    // When the page is opened without an id, IDEnquete is 0, so the principal poll
                    // shown above also appears in the "Veja também" list.
                    if (enq.ID.Value != IDEnquete)
                    {
                        sb.AppendFormat("<p><a href=\"enquete.aspx?id={0}\">{1} - {2}</a></p>", enq.ID.Value.ToString(), enq.Data.Value.ToString("dd/MM/yyyy"), enq.Pergunta);
                    }
                }
            }

            litResultado.Text = sb.ToString();
        }
        else
        {
            litResultado.Text = "<p>Nenhuma enquete encontrada.</p>";
        }
    }
    #endregion
}
