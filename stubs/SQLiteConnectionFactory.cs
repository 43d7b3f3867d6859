// Stand-in for SQL Server's convention of a database named after the context: a database name
// becomes the SQLite file "<name>.db" in the current folder; a connection string is used as it is.
namespace Renrovex.Erz.Stubs
{
    using System.Data.Common;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.IO;

    public class SQLiteConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            return new SQLiteConnection(nameOrConnectionString.Contains("=")
                ? nameOrConnectionString
                : "Data Source=" + Path.GetFullPath(nameOrConnectionString + ".db"));
        }
    }
}
