/*
 * Entity Framework context for the Position set. It passes the name "Position_dbContext" to the
 * base context and turns off plural table names, so the set maps to a table named Position.
 */
namespace Renrovex.Erz.DAL
{
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;

    using Renrovex.Erz.Models;

    public class Position_dbContext : DbContext
    {
        public Position_dbContext() : base("Position_dbContext")
        {
        }

        public DbSet<Position> Positions { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
