/*
 * One selectable goods row filled by Dapper from the receipt view; the query always sets Selected
 * to false.
 */
namespace HI.Trade.CapillaryDiffusion_BLL.Models
{
    public class AllocationGoodsView
    {
        public bool Selected { get; set; }
        public int ID { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        public string Pro_Title_Group { get; set; }
        public string Pro_Title_Unit { get; set; }
    }
}
