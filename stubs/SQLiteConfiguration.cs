// Stand-in for SQL Server: EF6's code-based configuration, found by EF in the context's assembly,
// that points every context at a SQLite file database through System.Data.SQLite.
namespace Renrovex.Erz.Stubs
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite",
                (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetMigrationSqlGenerator("System.Data.SQLite", () => new SQLiteMigrationSqlGenerator());
            SetDefaultConnectionFactory(new SQLiteConnectionFactory());
        }
    }
}
