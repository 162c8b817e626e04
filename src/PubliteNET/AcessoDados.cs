/*
 * Runs SQL against the SQLite database named by the "PubliteNET" connection string, opening a new
 * connection for each call and closing it when the call ends. Parameters come from an object's
 * non-null public properties, each bound as @PropertyName, so callers pass anonymous objects or
 * value objects whose property names match the placeholders in the SQL.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace PubliteNET
{
    internal static class AcessoDados
    {
        #region Métodos

        public static DataSet Consultar(string sql, object parametros)
        {
            using (SqliteConnection conexao = Conectar())
            using (SqliteCommand comando = Comando(conexao, sql, parametros))
            {
                DataSet ds = new DataSet();
                // The adapter fills the DataSet while the connection is open, and the DataSet
                // stays usable after the using blocks close the connection.
                new SqliteDataAdapter(comando).Fill(ds);
                return ds;
            }
        }

        public static void Executar(string sql, object parametros)
        {
            using (SqliteConnection conexao = Conectar())
            using (SqliteCommand comando = Comando(conexao, sql, parametros))
            {
                comando.ExecuteNonQuery();
            }
        }

        private static SqliteConnection Conectar()
        {
            SqliteConnection conexao = new SqliteConnection(ConfigurationManager.ConnectionStrings["PubliteNET"].ConnectionString);
            conexao.Open();
            return conexao;
        }

        private static SqliteCommand Comando(SqliteConnection conexao, string sql, object parametros)
        {
            SqliteCommand comando = new SqliteCommand(sql, conexao);
            // Uses Preenchidas, the same filter Facade uses to write column lists, so every @Name
            // that Facade puts into the SQL has a bound parameter here.
            foreach (PropertyInfo propriedade in Preenchidas(parametros))
            {
                comando.Parameters.AddWithValue("@" + propriedade.Name, propriedade.GetValue(parametros, null));
            }
            return comando;
        }

        public static IEnumerable<PropertyInfo> Preenchidas(object objeto)
        {
            // The filter is lazy, so values are read when the result is enumerated, not when this
            // method returns.
            return objeto.GetType().GetProperties().Where(p => p.GetValue(objeto, null) != null);
        }

        #endregion
    }
}
