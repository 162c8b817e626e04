/*
 * Does query-by-example data access: a value object with some properties set becomes a SELECT on
 * the table named after its class, with one equality condition per set property. The rows come
 * back as a DataSet or as new objects filled by reflection. The public readers wrap these helpers,
 * and the DTO readers chain several reads, using each result's foreign key for the next. Inserts
 * follow the same rule and write only the properties that are not null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using PubliteNET.ValueObject;

namespace PubliteNET
{
    public static class Facade
    {
        #region Métodos

        public static DataTransferObject.Destaques DestaqueLer(DataTransferObject.Destaques objDestaquesDTO)
        {
            // The DTO's Item acts as the filter, and a null result means no highlight matched.
            Destaques objDestaquesVO = Ler(objDestaquesDTO.Item);
            if (objDestaquesVO == null)
            {
                return null;
            }

            objDestaquesDTO.Item = objDestaquesVO;
            objDestaquesDTO.Conteudo = new DataTransferObject.Conteudos();
            // Content is read first because the menu lookup needs its IDMenu.
            objDestaquesDTO.Conteudo.Item = ConteudosLer(new Conteudos { ID = objDestaquesVO.IDConteudo });
            objDestaquesDTO.Conteudo.Menu = MenusLer(new Menus { ID = objDestaquesDTO.Conteudo.Item.IDMenu });
            return objDestaquesDTO;
        }

        public static Conteudos ConteudosLer(Conteudos objConteudosVO)
        {
            return Ler(objConteudosVO);
        }

        public static DataSet ConteudosListarDataSet(Conteudos objConteudosVO)
        {
            return ListarDataSet(objConteudosVO);
        }

        public static DataSet ConteudosBusca(string texto)
        {
            // The term is wrapped for substring matching, so "Semana" becomes "%Semana%", and the
            // single @Texto parameter serves both LIKE tests.
            return AcessoDados.Consultar("SELECT * FROM Conteudos WHERE Titulo LIKE @Texto OR Texto LIKE @Texto", new { Texto = "%" + texto + "%" });
        }

        public static Menus MenusLer(Menus objMenusVO)
        {
            return Ler(objMenusVO);
        }

        public static DataSet MenusListarTodos()
        {
            return ListarDataSet(new Menus());
        }

        public static DataTransferObject.Enquetes EnquetesLer(DataTransferObject.Enquetes objEnquetesDTO)
        {
            objEnquetesDTO.Item = Ler(objEnquetesDTO.Item);
            if (objEnquetesDTO.Item == null)
            {
                return null;
            }

            // Answers are matched on the ID of the poll just read, not on the caller's filter.
            objEnquetesDTO.ListaEnquetesRespostas = Listar(new EnquetesRespostas { IDEnquete = objEnquetesDTO.Item.ID });
            return objEnquetesDTO;
        }

        public static IList<Enquetes> EnqueteListar(Enquetes objEnquetesVO)
        {
            return Listar(objEnquetesVO);
        }

        public static Imagens ImagensLer(Imagens objImagensVO)
        {
            return Ler(objImagensVO);
        }

        public static Clientes ClientesLer(Clientes objClientesVO)
        {
            return Ler(objClientesVO);
        }

        public static void ClientesIncluir(Clientes objClientesVO)
        {
            // With only Nome and Email set, this produces "INSERT INTO Clientes (Nome, Email)
            // VALUES (@Nome, @Email)", and unset columns are left out of the statement.
            string[] colunas = AcessoDados.Preenchidas(objClientesVO).Select(p => p.Name).ToArray();
            AcessoDados.Executar(string.Format("INSERT INTO Clientes ({0}) VALUES (@{1})", string.Join(", ", colunas), string.Join(", @", colunas)), objClientesVO);
        }

        internal static DataSet ListarDataSet(object exemplo)
        {
            // new Menus { ID = 3 } gives "SELECT * FROM Menus WHERE ID = @ID", while an object
            // with nothing set gets no WHERE clause and returns the whole table.
            string[] condicoes = AcessoDados.Preenchidas(exemplo).Select(p => p.Name + " = @" + p.Name).ToArray();
            string sql = "SELECT * FROM " + exemplo.GetType().Name;
            if (condicoes.Length > 0)
            {
                sql += " WHERE " + string.Join(" AND ", condicoes);
            }
            return AcessoDados.Consultar(sql, exemplo);
        }

        private static IList<T> Listar<T>(T exemplo) where T : new()
        {
            List<T> lista = new List<T>();
            foreach (DataRow dr in ListarDataSet(exemplo).Tables[0].Rows)
            {
                T item = new T();
                // Every public property of T needs a column with the same name, because the
                // DataRow indexer throws for an unknown column; a DBNull value leaves the property
                // null.
                foreach (PropertyInfo propriedade in typeof(T).GetProperties())
                {
                    if (dr[propriedade.Name] != DBNull.Value)
                    {
                        // Convert.ChangeType cannot target Nullable<T>, so the underlying type is
                        // used; a long column value, for example, becomes int for an int?
                        // property.
                        Type tipo = Nullable.GetUnderlyingType(propriedade.PropertyType) ?? propriedade.PropertyType;
                        propriedade.SetValue(item, Convert.ChangeType(dr[propriedade.Name], tipo), null);
                    }
                }
                lista.Add(item);
            }
            return lista;
        }

        private static T Ler<T>(T exemplo) where T : new()
        {
            // Returns the first matching row, or null when none match, for the class types used
            // here.
            return Listar(exemplo).FirstOrDefault();
        }

        #endregion
    }
}
