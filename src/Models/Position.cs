namespace Renrovex.Erz.Models
{
    /// <summary>
    /// 职位信息
    /// </summary>
    public class Position
    {
        /// <summary>
        /// 职位编号
        /// </summary>
        public int PositionID {get; set;}
        /// <summary>
        /// 职位名称
        /// </summary>
        public string Header { get; set; }
        /// <summary>
        /// 职位学历
        /// </summary>
        public string Zdxl { get; set; }
        /// <summary>
        /// 管理经验
        /// </summary>
        public string Gljy { get; set; }
        /// <summary>
        /// 工作地点
        /// </summary>
        public string GzPlace { get; set; }
        /// <summary>
        /// 工作经验
        /// </summary>
        public string GzExper { get; set; }
        /// <summary>
        /// 招聘部门
        /// </summary>
        public string ZpDept { get; set; }
        /// <summary>
        /// 招聘计划
        /// </summary>
        public string ZpPlans { get; set; }
        /// <summary>
        /// 职责要求
        /// </summary>
        public string ZpDuety  { get; set; }
        /// <summary>
        /// 其他要求
        /// </summary>
        public string ZpRequire  { get; set; }
        /// <summary>
        /// 职位类型（总经办、研发、产品、市场、销售、财务、运维、人事、项目）
        /// </summary>
        public string ZwType { get; set; }
        /// <summary>
        /// 合同类型
        /// </summary>
        public string HtType { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string BegDate  { get; set; }
        /// <summary>
        /// 截止时间
        /// </summary>
        public string EndDate { get; set; }
    }
    /// <summary>
    /// Simple place record pairing an int id with a name.
    /// </summary>
    public class PositionPlace
    {
        /// <summary>
        /// Integer key for the place.
        /// </summary>
        public int Pid { get; set; }
        /// <summary>
        /// Display name of the place.
        /// </summary>
        public string Pname { get; set; }
    }

}
