/*
 * Stand-in for the data layer's default source of parameter value editors.
 */
namespace DevExpress.DataAccess.Wizard.Native {
	public partial class DefaultRepositoryItemsProvider : IRepositoryItemsProvider {
		public static readonly DefaultRepositoryItemsProvider Instance = new DefaultRepositoryItemsProvider();
	}
}
