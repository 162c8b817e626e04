/*
 * Pairs a value object read from one table with the related records the facade loads alongside it,
 * such as a highlight's content and that content's menu, or a poll's answers. Each constructor
 * creates an empty Item, so callers can set its filter properties before passing the object to
 * Facade.
 */
using System.Collections.Generic;

namespace PubliteNET.DataTransferObject
{
    public class Destaques
    {
        #region Propriedades

        public ValueObject.Destaques Item { get; set; }
        public Conteudos Conteudo { get; set; }

        #endregion

        public Destaques()
        {
            Item = new ValueObject.Destaques();
        }
    }

    public class Conteudos
    {
        #region Propriedades

        public ValueObject.Conteudos Item { get; set; }
        public ValueObject.Menus Menu { get; set; }

        #endregion

        public Conteudos()
        {
            Item = new ValueObject.Conteudos();
        }
    }

    public class Enquetes
    {
        #region Propriedades

        public ValueObject.Enquetes Item { get; set; }
        /// <summary>
        /// Stays null until Facade.EnquetesLer fills it with the poll's answers.
        /// </summary>
        public IList<ValueObject.EnquetesRespostas> ListaEnquetesRespostas { get; set; }

        #endregion

        public Enquetes()
        {
            Item = new ValueObject.Enquetes();
        }
    }

    public class Imagens
    {
        #region Propriedades

        public ValueObject.Imagens Item { get; set; }

        #endregion

        public Imagens()
        {
            Item = new ValueObject.Imagens();
        }
    }
}
