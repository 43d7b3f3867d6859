/*
 * Creates the dbo.Position table with an identity integer key and eleven nullable string columns,
 * and Down drops the whole table.
 */
namespace Renrovex.Erz.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate : DbMigration
    {
        public override void Up()
        {
            // BegDate and EndDate are plain strings, so the database does no date checking. ZwType
            // and HtType are not part of this table until AddFeild adds them.
            CreateTable(
                "dbo.Position",
                c => new
                    {
                        PositionID = c.Int(nullable: false, identity: true),
                        Header = c.String(),
                        Zdxl = c.String(),
                        Gljy = c.String(),
                        GzPlace = c.String(),
                        GzExper = c.String(),
                        ZpDept = c.String(),
                        ZpPlans = c.String(),
                        ZpDuety = c.String(),
                        ZpRequire = c.String(),
                        BegDate = c.String(),
                        EndDate = c.String(),
                    })
                .PrimaryKey(t => t.PositionID);
        }
        
        public override void Down()
        {
            // This removes the table along with every row in it, seeded postings included.
            DropTable("dbo.Position");
        }
    }
}
