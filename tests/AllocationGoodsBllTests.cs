/*
 * xUnit tests call AllocationGoodsBll on a local SQL Server connection and compare each result,
 * flattened to text, with the expected rows.
 */
using HI.EntityView;
using HI.Trade.CapillaryDiffusion_BLL;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

public class AllocationGoodsBllTests
{
    private SqlConnection cnn = new SqlConnection("Server=127.0.0.1,14330;User Id=sa;Password=sa");
    private AllocationGoodsBll bll = new AllocationGoodsBll(new CurrentUserView());

    [Fact]
    public void GetListVisitors()
    {
        // Assert.Equal compares the sequences in order, so visitor 2 must be returned before
        // visitor 1.
        Assert.Equal(new[] { "2 V2_K2 Amir", "1 V1_K1 Zand" }, this.bll.GetListVisitors(this.cnn).Select(v => $"{v.ID} {v.Code} {v.Title}"));
    }

    [Fact]
    public void GetListVisitorGoods()
    {
        Assert.Equal(new[] { "1 False", "2 False" }, this.bll.GetListVisitorGoods(1, this.cnn).Select(g => $"{g.ID} {g.Selected}"));
        Assert.Empty(this.bll.GetListVisitorGoods(9, this.cnn));
    }
}
