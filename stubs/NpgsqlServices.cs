// Stand-in for SQL Server's EF6 provider: SQL Server can't be had on this machine, so PostgreSQL takes its
// place. EF's own SQL Server provider still writes the T-SQL; this class hands that text and its
// parameters on to Npgsql. TSqlInterceptor turns the text into PostgreSQL when it runs.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using Npgsql;

namespace WebApplication2.Stubs
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            NpgsqlCommand command = new NpgsqlCommand(sql.CommandText);
            foreach (DbParameter parameter in sql.Parameters)
                command.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = parameter.ParameterName,
                    DbType = parameter.DbType,
                    Direction = parameter.Direction,
                    Value = parameter.Value
                });
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }
    }
}
