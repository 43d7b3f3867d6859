/*
 * Runs the migrations, the seed and the context end to end against a SQLite database file in the
 * working directory. The constructor gives every test a new, empty working folder. Update applies
 * all pending migrations through the migrations Configuration and returns the migrator, so a test
 * can then step back or list the applied migrations. Query and Columns open their own connection
 * to read the schema or rows directly, apart from EF. Each test must call Update before reading,
 * or it reads an empty database.
 */
namespace Renrovex.Erz.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Migrations;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;

    using Renrovex.Erz.DAL;
    using Renrovex.Erz.Migrations;
    using Renrovex.Erz.Models;
    using Xunit;

    // One class, so the tests, which each move to a fresh folder for a new database file, run one at a time.
    public class PositionDataTests
    {
        public PositionDataTests()
        {
            // A GUID in "N" form gives a unique folder name, and xUnit builds a new class instance
            // for every test, so no two tests share a folder.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Relative paths, such as the data source in Query, resolve against this folder from
            // here on.
            Directory.SetCurrentDirectory(folder);
        }

        private static DbMigrator Update()
        {
            var migrator = new DbMigrator(new Configuration());
            // With no target, Update applies every pending migration and then runs the
            // configuration's seed.
            migrator.Update();
            return migrator;
        }

        // The first column of each row that the SQL selects; @table is "Position".
        private static List<object> Query(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=Position_dbContext.db"))
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@table", "Position");
                connection.Open();
                var values = new List<object>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read()) values.Add(reader[0]);
                }
                return values;
            }
        }

        private static List<object> Columns()
        {
            return Query("SELECT name FROM pragma_table_info(@table)");
        }

        [Fact]
        public void UpdateAppliesBothMigrationsToANewDatabase()
        {
            var migrator = Update();

            // Applied migration ids come back newest first, so AddFeild comes before
            // InitialCreate.
            Assert.Equal(new[] { "201502040136579_AddFeild", "201501290623499_InitialCreate" },
                migrator.GetDatabaseMigrations());
            // Added columns go at the end, so ZwType and HtType follow the twelve columns that
            // InitialCreate creates.
            Assert.Equal(new object[] { "PositionID", "Header", "Zdxl", "Gljy", "GzPlace", "GzExper", "ZpDept",
                "ZpPlans", "ZpDuety", "ZpRequire", "BegDate", "EndDate", "ZwType", "HtType" }, Columns());
        }

        [Fact]
        public void SeedWritesTheTwelveSamplePostings()
        {
            Update();
            Update(); // A second run overwrites the postings instead of adding them again.

            using (var context = new Position_dbContext())
            {
                var positions = context.Positions.OrderBy(p => p.PositionID).ToList();
                Assert.Equal(Enumerable.Range(1, 12), positions.Select(p => p.PositionID));
                Assert.Equal("云平台部_Web前端高级工程师", positions[0].Header);
                Assert.Equal("云平台部_直达号搜索产品经理", positions[2].Header);
                Assert.Equal(new[] { 2, 4 }, positions.Where(p => p.GzPlace == "上海").Select(p => p.PositionID));
                // Every seeded posting has the same job type, contract type and end date.
                Assert.All(positions, p => Assert.Equal(("研发", "全职", "2015-01-01"), (p.ZwType, p.HtType, p.EndDate)));
            }
        }

        [Fact]
        public void GoingBackRevertsAddFeildThenInitialCreate()
        {
            var migrator = Update();

            // Targeting InitialCreate runs only AddFeild's Down, which drops its columns and keeps
            // the twelve seeded rows.
            migrator.Update("InitialCreate");
            Assert.Equal(12, Columns().Count);
            Assert.DoesNotContain("ZwType", Columns());
            Assert.Equal(12, Query("SELECT PositionID FROM Position").Count);

            // "0" is the state before any migration, so InitialCreate's Down also drops the table
            // and the history is emptied.
            migrator.Update("0");
            Assert.Empty(Columns());
            Assert.Empty(migrator.GetDatabaseMigrations());
        }

        [Fact]
        public void CallersAddAndReadPostingsThroughTheContext()
        {
            Update();
            var added = new Position { PositionID = 1, Header = "运维工程师", GzPlace = "深圳", ZwType = "运维", HtType = "兼职" };
            using (var context = new Position_dbContext())
            {
                context.Positions.Add(added);
                context.SaveChanges();
            }

            // SaveChanges writes back the key the store generated, so the 1 set above is ignored.
            // The next identity after the twelve seeded rows, 13, is assigned.
            Assert.Equal(13, added.PositionID);
            using (var context = new Position_dbContext())
            {
                // A second context reads the row from the database rather than from the first
                // context's tracked entity.
                var read = context.Positions.Single(p => p.PositionID == 13);
                Assert.Equal(("运维工程师", "深圳", "运维", "兼职"), (read.Header, read.GzPlace, read.ZwType, read.HtType));
            }
        }
    }
}
