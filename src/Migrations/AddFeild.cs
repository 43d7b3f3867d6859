/*
 * Adds two nullable string columns, ZwType and HtType, to dbo.Position, and Down drops them again.
 */
namespace Renrovex.Erz.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFeild : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Position", "ZwType", c => c.String());
            AddColumn("dbo.Position", "HtType", c => c.String());
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse order of Up.
            DropColumn("dbo.Position", "HtType");
            DropColumn("dbo.Position", "ZwType");
        }
    }
}
