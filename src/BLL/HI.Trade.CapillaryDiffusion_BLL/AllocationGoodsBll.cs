/*
 * Business-layer wrapper for goods allocation that passes both lookups straight to a data-access
 * object, using the open connection the caller supplies.
 */
using HI.Entity;
using HI.EntityView;
using HI.Trade.CapillaryDiffusion_BLL.Dal;
using HI.Trade.CapillaryDiffusion_BLL.Models;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace HI.Trade.CapillaryDiffusion_BLL
{
    public class AllocationGoodsBll : BLL
    {
        private AllocationGoodsDal ADal;
        /// <summary>
        /// The user goes to the base class, and the data-access object has no fields, so one
        /// instance serves every call.
        /// </summary>
        public AllocationGoodsBll(CurrentUserView currentUser) : base(currentUser)
        {
            this.ADal = new AllocationGoodsDal();
        }
        public List<IDCodeTitleView> GetListVisitors(SqlConnection cnn)
        {
            return this.ADal.GetListVisitors(cnn);
        }
        /// <summary>
        /// The goods are keyed by this employee's postal code, not by the ID itself.
        /// </summary>
        public List<AllocationGoodsView> GetListVisitorGoods(long tafIdVisitor, SqlConnection cnn)
        {
            return this.ADal.GetListVisitorGoods(tafIdVisitor, cnn);
        }
    }
}
