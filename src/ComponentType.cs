namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The module's components that are created by type
	/// (ServerApplication.NewComponent(ComponentType.X) creates Welririx.AssetManagement.LCA.X).
	/// </summary>
	public enum ComponentType
	{
		CostGroupTemplate
	}
}
