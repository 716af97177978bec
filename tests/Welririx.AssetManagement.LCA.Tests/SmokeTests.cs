using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void AddsGroupFromTemplate()
		{
			IScenario scenario = Db.NewScenario();
			ICostGroupTemplate template = Db.NewTemplate("Labour", "Parts");
			Db.Ok(scenario.AddNewCostGroup(template));
			Assert.Equal(1, scenario.CostGroups.Count);
			Assert.Equal(24, Db.Rows("SELECT y.itemyear FROM assetmanagement_lca.costyearitem y JOIN assetmanagement_lca.costitem i ON i.costitemkey = y.costitemkey JOIN assetmanagement_lca.costgroup g ON g.costgroupkey = i.costgroupkey WHERE g.scenariokey = @p0", scenario.ScenarioKey).Count);
		}
	}
}
