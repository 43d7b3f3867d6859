// Stand-in for SQL Server's migration SQL generator, for SQLite: only the operations that this
// project's migrations and EF's history table hand it. SQLite has no schemas, so "dbo." is dropped.
namespace Renrovex.Erz.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Infrastructure.DependencyResolution;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.Sql;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class SQLiteMigrationSqlGenerator : MigrationSqlGenerator
    {
        public override IEnumerable<MigrationStatement> Generate(
            IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            var services = DbConfiguration.DependencyResolver.GetService<DbProviderServices>("System.Data.SQLite");
            ProviderManifest = services.GetProviderManifest(providerManifestToken);
            return migrationOperations.SelectMany(o => Generate(o, services))
                .Select(sql => new MigrationStatement { Sql = sql }).ToList();
        }

        private IEnumerable<string> Generate(MigrationOperation operation, DbProviderServices services)
        {
            if (operation is CreateTableOperation create)
            {
                var key = create.PrimaryKey?.Columns ?? new List<string>();
                var identityKey = key.Count == 1 && create.Columns.Any(c => c.IsIdentity && c.Name == key[0]);
                var columns = create.Columns.Select(c => identityKey && c.Name == key[0]
                    ? Quote(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL"
                    : Column(c)).ToList();
                if (key.Count > 0 && !identityKey)
                {
                    columns.Add("PRIMARY KEY (" + string.Join(", ", key.Select(Quote)) + ")");
                }
                yield return "CREATE TABLE " + Quote(create.Name) + " (" + string.Join(", ", columns) + ")";
            }
            else if (operation is AddColumnOperation add)
            {
                yield return "ALTER TABLE " + Quote(add.Table) + " ADD COLUMN " + Column(add.Column);
            }
            else if (operation is DropColumnOperation dropColumn)
            {
                yield return "ALTER TABLE " + Quote(dropColumn.Table) + " DROP COLUMN " + Quote(dropColumn.Name);
            }
            else if (operation is DropTableOperation dropTable)
            {
                yield return "DROP TABLE " + Quote(dropTable.Name);
            }
            else if (operation is HistoryOperation history)
            {
                foreach (var tree in history.CommandTrees)
                {
                    var command = services.CreateCommandDefinition(ProviderManifest, tree).CreateCommand();
                    yield return Regex.Replace(command.CommandText, @"@\w+",
                        m => Literal(command.Parameters[m.Value].Value));
                }
            }
            else
            {
                // Any other operation throws here, such as creating an index, adding a foreign key
                // or renaming a column, whereas SQL Server's generator writes SQL for those.
                throw new NotSupportedException("SQLite migrations do not support " + operation.GetType().Name);
            }
        }

        private string Column(ColumnModel column)
        {
            // Only the name, store type and NOT NULL are written. Default values and default SQL
            // on the column model are ignored here, while SQL Server's generator turns them into
            // DEFAULT clauses.
            return Quote(column.Name) + " " + ProviderManifest.GetStoreType(column.TypeUsage).EdmType.Name
                + (column.IsNullable == false ? " NOT NULL" : "");
        }

        // EF's migration statements carry SQL text alone: the history rows' values go in as literals.
        private static string Literal(object value)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is byte[] bytes) return "X'" + BitConverter.ToString(bytes).Replace("-", "") + "'";
            if (value is string text) return "'" + text.Replace("'", "''") + "'";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Quote(string name)
        {
            return "\"" + name.Substring(name.LastIndexOf('.') + 1) + "\"";
        }
    }
}
