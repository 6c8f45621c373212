/*
 * Reads allocation candidates with Dapper over a SqlConnection the caller supplies.
 * GetListVisitors lists employees eligible as visitors. An ID from that list can be passed to
 * GetListVisitorGoods, which finds that employee's postal code and uses it as the user key for the
 * goods query.
 */
using Dapper;
using HI.EntityView;
using HI.Trade.CapillaryDiffusion_BLL.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace HI.Trade.CapillaryDiffusion_BLL.Dal
{
    public class AllocationGoodsDal
    {
        public List<IDCodeTitleView> GetListVisitors(SqlConnection cnn)
        {
            // Returns confirmed employees that have a non-empty Emp_Ref, whose group is among the
            // FGR_RefTBL rows picked by the three formatted constants, and who have no visitor row
            // in TAF_VisitorDrugAreaGoodsTBL yet. Code joins Emp_Code and the postal code with an
            // underscore, so under default SQL Server settings it is null when either part is
            // null.
            var srcSql = string.Format(@"
select EmployeeTBL.Emp_ID As ID, EmployeeTBL.Emp_Code+'_'+EmployeeTBL.Emp_Postal_Code AS Code, EmployeeTBL.Emp_Full_Name AS Title from EmployeeTBL 
		Where EmployeeTBL.Emp_Ref is not null AND EmployeeTBL.Emp_Ref<>'' AND EmployeeTBL.Emp_Confirmed=1 AND
		EmployeeTBL.Emp_Group_ID in (select Ref_ID from FGR_RefTBL where  MasterNo={0} AND ParentRef_ID={1} AND  dbo.IIFIint(Value,null) is not NULL AND  dbo.IIFIint(Value,{2})>0) AND
		EmployeeTBL.Emp_ID not in (select distinct taf_Emp_ID_Visitor from TAF_VisitorDrugAreaGoodsTBL)
Order By EmployeeTBL.Emp_Full_Name 
", 
455, 1670, 50);
            return cnn.Query<IDCodeTitleView>(srcSql).ToList();
        }
        public List<AllocationGoodsView> GetListVisitorGoods(long tafIdVisitor, SqlConnection cnn)
        {
            var srcSql = @"
select EmployeeTBL.Emp_Postal_Code from EmployeeTBL where EmployeeTBL.Emp_ID=@EmpId
";
            // If the employee is missing or has a null postal code, the key falls back to an empty
            // string, so the second query still runs with a non-null key.
            var Emp_Postal_Code = cnn.ExecuteScalar<string>(srcSql, new { EmpId = tafIdVisitor }) ?? "";
            // Selected is a constant false bit, so every row starts unchecked. Only active
            // products outside any set are returned, meaning SetID is null or not positive.
            srcSql = @"
select Convert(bit,0) as Selected, UserGoodsViewReceipt.* from UserGoodsViewReceipt where UserGoodsViewReceipt.INV_UserKey=@UserKey AND UserGoodsViewReceipt.Pro_Active=1 AND (UserGoodsViewReceipt.SetID is null OR UserGoodsViewReceipt.SetID<=0)
";
            // Dapper maps columns to properties by name and ignores view columns that have no
            // matching property.
            return cnn.Query<AllocationGoodsView>(srcSql, new { UserKey = Emp_Postal_Code }).ToList();
        }
    }

}
