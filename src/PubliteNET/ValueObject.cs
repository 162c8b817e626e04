/*
 * Plain classes that mirror database tables: Facade uses each class name as a table name and each
 * property name as a column name, so renaming either changes the SQL it builds. Every property is
 * nullable because null means "not set": unset properties are left out of WHERE clauses and INSERT
 * column lists, and columns holding NULL are read back as null.
 */
using System;

namespace PubliteNET.ValueObject
{
    public class Menus
    {
        #region Propriedades

        public int? ID { get; set; }
        public int? IDTipoMenu { get; set; }
        public string Nome { get; set; }

        #endregion
    }

    public class Conteudos
    {
        #region Propriedades

        public int? ID { get; set; }
        public int? IDMenu { get; set; }
        public int? IDImagem { get; set; }
        public string Titulo { get; set; }
        public string Destaque { get; set; }
        public string Texto { get; set; }
        public string Autor { get; set; }
        public DateTime? Data { get; set; }
        public bool? Principal { get; set; }
        public bool? Ativado { get; set; }

        #endregion
    }

    public class Destaques
    {
        #region Propriedades

        /// <summary>
        /// This class has no ID, so a highlight is found by its Posicao or its IDConteudo.
        /// </summary>
        public int? Posicao { get; set; }
        public int? IDConteudo { get; set; }

        #endregion
    }

    public class Imagens
    {
        #region Propriedades

        public int? ID { get; set; }
        public byte[] Imagem { get; set; }

        #endregion
    }

    public class Enquetes
    {
        #region Propriedades

        public int? ID { get; set; }
        public string Pergunta { get; set; }
        public DateTime? Data { get; set; }
        public bool? Principal { get; set; }

        #endregion
    }

    public class EnquetesRespostas
    {
        #region Propriedades

        /// <summary>
        /// Links each answer to its poll, and EnquetesLer lists answers by this value.
        /// </summary>
        public int? IDEnquete { get; set; }
        public string Resposta { get; set; }
        public int? Votos { get; set; }

        #endregion
    }

    public class TiposClientes
    {
        #region Propriedades

        public int? ID { get; set; }
        public string Nome { get; set; }

        #endregion
    }

    public class Clientes
    {
        #region Propriedades

        /// <summary>
        /// This is short? rather than int?, so values read into it are converted to Int16.
        /// </summary>
        public short? IDTipoCliente { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string NumeroIdentificacao { get; set; }
        public string Status { get; set; }
        public bool? Ativado { get; set; }

        #endregion
    }
}
