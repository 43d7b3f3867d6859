/*
 * Sets up Entity Framework code-first migrations for Position_dbContext and seeds the Position
 * table with twelve sample postings. Automatic migrations are off, so every schema change has to
 * come from an explicit migration class such as InitialCreate or AddFeild. The migrations pipeline
 * calls Seed after it updates the database. Seed upserts the sample rows by PositionID and then
 * commits them with one SaveChanges call.
 */
namespace Renrovex.Erz.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Collections.Generic;

    using Renrovex.Erz.DAL;
    using Renrovex.Erz.Models;

    /// <summary>
    /// The generic argument ties these migrations to Position_dbContext, and Seed receives an
    /// instance of that context.
    /// </summary>
    internal sealed class Configuration : DbMigrationsConfiguration<Position_dbContext>
    {
        public Configuration()
        {
             // With this false, a model change that has no matching migration class is not applied
             // on its own. Updating the database reports pending model changes instead of altering
             // the schema.
             AutomaticMigrationsEnabled = false;           
        }

        /// <summary>
        /// Builds the sample list in memory, queues each row through AddOrUpdate, then saves once.
        /// The rows set ZwType and HtType, so they rely on AddFeild having run, which holds because
        /// Seed follows the migrations. Any edits made to rows 1 to 12 are replaced on a later
        /// seed, and rows with other ids are left as they are. If the identity counter has already
        /// passed 12, for example after rows 1 to 12 were deleted, inserted rows take the next
        /// generated ids, say 13 to 24. A later run then finds no match for ids 1 to 12 and inserts
        /// the rows again.
        /// </summary>
        protected override void Seed(Position_dbContext context)
        {
            // Sample postings with PositionID 1 through 12. Several headers are
            // identical, so PositionID is the only field that tells these rows apart. Dates are
            // stored as "yyyy-MM-dd" strings, matching the string columns.
            List<Position> position = new List<Position>()
            {

            new Position(){ PositionID = 1, Header="云平台部_Web前端高级工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
                GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},
                    
            new Position(){ PositionID = 2, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="上海",
                    GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                    BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},
                    
            new Position(){ PositionID = 3, Header="云平台部_直达号搜索产品经理", Zdxl="小学", Gljy="无", GzPlace="北京",
                GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},
                    
            new Position(){ PositionID = 4, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="上海",
                    GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                    BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},
                    
            new Position(){ PositionID = 5, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
                    GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                    BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},
                    
            new Position(){ PositionID = 6, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
                    GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                    BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},
                    
            new Position(){ PositionID = 7, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
                    GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                    BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},
                    
            new Position(){ PositionID = 8, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
                GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
                BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},

            new Position(){ PositionID = 9, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
            GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
            BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},

             new Position(){ PositionID = 10, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
             GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
             BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},

             new Position(){ PositionID = 11, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
             GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
             BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},

             new Position(){ PositionID = 12, Header="云平台部_云通讯服务高级研发工程师", Zdxl="小学", Gljy="无", GzPlace="北京",
             GzExper="三年", ZpDept="列控研发", ZpPlans="研发", ZpDuety="负责xxxx系统的开发及维护",ZpRequire="男生",
             BegDate="2014-01-01", EndDate="2015-01-01",HtType="全职",ZwType="研发"},

            };

            // PositionID is the match key. PositionID is an identity column, so a new table assigns
            // these rows 1 through 12, the ids written here; a later run matches and overwrites them.
            position.ForEach(s => context.Positions.AddOrUpdate(p => p.PositionID, s));
            // Nothing is written until this call, because AddOrUpdate only looks up a match and
            // marks each entity as added or modified. If any row fails, SaveChanges throws and
            // none of the queued changes are committed.
            context.SaveChanges();

           
        }
    }
}
