// Stand-in set-up for SQL Server: EF finds this DbConfiguration in the site's assembly and, for the
// provider name "Npgsql" that the connection string "Entities" in Web.config names, uses Npgsql with
// NpgsqlServices and TSqlInterceptor in place of SQL Server.
using System.Data.Entity;
using Npgsql;

namespace WebApplication2.Stubs
{
    public class StandInConfiguration : DbConfiguration
    {
        public StandInConfiguration()
        {
            SetProviderFactory("Npgsql", NpgsqlFactory.Instance);
            SetProviderServices("Npgsql", NpgsqlServices.Instance);
            AddInterceptor(new TSqlInterceptor());
        }
    }
}
