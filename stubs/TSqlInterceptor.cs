// Stand-in for SQL Server's dialect: turns the T-SQL that this program and EF send into PostgreSQL
// just before Npgsql runs it. Tables and columns are created unquoted, so once the [brackets] are
// dropped, names fold to lower case on both sides.
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace WebApplication2.Stubs
{
    public class TSqlInterceptor : DbCommandInterceptor
    {
        public override void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            Translate(command);
        }

        public override void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            Translate(command);
        }

        public override void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            Translate(command);
        }

        static void Translate(DbCommand command)
        {
            string sql = command.CommandText.Replace("[", "").Replace("]", "");

            // SELECT TOP(n) ... becomes SELECT ... LIMIT n
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT" + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;

            sql = Regex.Replace(sql, @"^\s*INSERT\s+(?!INTO\b)", "INSERT INTO ", RegexOptions.IgnoreCase);

            // EF reads a store-generated key back by the name it asked for, so the alias keeps its case.
            sql = Regex.Replace(sql, @"\s*SELECT\s+(\w+)\s+FROM\s+\S+\s+WHERE\s+@@ROWCOUNT\s*>\s*0\s+AND\s+\w+\s*=\s*scope_identity\(\)",
                " RETURNING $1 AS \"$1\"", RegexOptions.IgnoreCase);
            command.CommandText = sql;

            // Untyped, as SQL Server converts a string to the column's type (smallint_column = '2').
            foreach (NpgsqlParameter parameter in command.Parameters)
                if (parameter.Value is string)
                    parameter.NpgsqlDbType = NpgsqlDbType.Unknown;
        }
    }
}
