using System;
using System.Data;
using System.Linq;
using Welririx.AssetManagement.LCA;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Xunit;

// One session and one connection for the whole run: the tests take it one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.AssetManagement.LCA.Tests
{
	/// <summary>The host's part for the tests: a session, and data each test makes for itself.</summary>
	public static class Db
	{
		static Db()
		{
			ServerApplication.StartSession("tester");
		}

		public static string Unique(string name)
		{
			return name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		public static void Ok(Result result)
		{
			Assert.True(result.IsSuccess, result.ToString());
		}

		/// <summary>The codes of the result's entries other than success (0).</summary>
		public static long[] Codes(Result result)
		{
			return Enumerable.Range(0, result.Count).Select(i => result[i].Code).Where(c => c != 0).ToArray();
		}

		/// <summary>A fresh component of the key, loaded from the database.</summary>
		public static T Load<T>(Action<T> setKey) where T : class, IComponent
		{
			T component = ServerApplication.NewComponent<T>();
			setKey(component);
			Result result = component.LoadByKey();
			Ok(result);
			Assert.False(result.IsNoDataFound);
			return component;
		}

		/// <summary>Rows of a query run on the session's connection.</summary>
		public static DataRowCollection Rows(string sql, params object[] values)
		{
			DBParameterCollection parameters = new DBParameterCollection();
			for (int i = 0; i < values.Length; i++)
				parameters.Add(new DBParameter("@p" + i, values[i]));
			Ok(DataServices.ExecSQL(NewAnalysis(null).GetProvider(), sql, parameters, out DataSet data));
			return data.Tables[0].Rows;
		}

		/// <summary>A new analysis, saved when it has a name.</summary>
		public static ILifeCycleAnalysis NewAnalysis(string name = "Analysis")
		{
			ILifeCycleAnalysis analysis = ServerApplication.NewComponent<ILifeCycleAnalysis>();
			if (name != null)
			{
				analysis.AnalysisName = Unique(name);
				Ok(analysis.Add());
			}
			return analysis;
		}

		/// <summary>A saved scenario of a new analysis.</summary>
		public static IScenario NewScenario(int startYear = 2010, int years = 6, decimal discountRate = 5, ILifeCycleAnalysis analysis = null)
		{
			IScenario scenario = ServerApplication.NewComponent<IScenario>();
			scenario.Analysis.AnalysisKey = (analysis ?? NewAnalysis()).AnalysisKey;
			scenario.ScenarioName = Unique("Scenario");
			scenario.StartYear = startYear;
			scenario.ScenarioYears = years;
			scenario.NPVYear = startYear;
			scenario.DiscountRate = discountRate;
			Ok(scenario.Add());
			return scenario;
		}

		/// <summary>A new unsaved group of the scenario with the name and order.</summary>
		public static ICostGroup NewGroup(IScenario scenario, string name, int order)
		{
			ICostGroup group = ServerApplication.NewComponent<ICostGroup>();
			group.Scenario.ScenarioKey = scenario.ScenarioKey;
			group.GroupName = name;
			group.Order = order;
			return group;
		}

		/// <summary>A saved group template with item templates of the given names, in that order.</summary>
		public static ICostGroupTemplate NewTemplate(params string[] itemNames)
		{
			ICostGroupTemplate template = ServerApplication.NewComponent<ICostGroupTemplate>();
			template.GroupName = Unique("Group");
			template.Description = "Group of " + string.Join(", ", itemNames);
			for (int i = 0; i < itemNames.Length; i++)
			{
				ICostItemTemplate item = (ICostItemTemplate)template.CostItems.NewChild();
				item.ItemName = itemNames[i];
				item.Order = i + 1;
			}
			Ok(template.Add());
			return template;
		}
	}
}
