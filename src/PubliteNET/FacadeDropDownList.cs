/*
 * Fills the list with every row of the table named after T, placed after one blank first entry
 * that AppendDataBoundItems keeps when data binding adds the rows.
 */
using System.Web.UI.WebControls;

namespace PubliteNET.Controls
{
    public class FacadeDropDownList : DropDownList
    {
        #region Métodos

        public void LoadItems<T>() where T : new()
        {
            Items.Clear();
            Items.Add(new ListItem(string.Empty, string.Empty));
            AppendDataBoundItems = true;
            DataSource = Facade.ListarDataSet(new T());
            DataBind();
        }

        #endregion
    }
}
