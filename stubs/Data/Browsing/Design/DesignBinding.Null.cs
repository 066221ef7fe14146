/*
 * Stand-in for the data layer's design-time binding: the empty binding.
 */
namespace DevExpress.Data.Browsing.Design {
	public partial class DesignBinding {
		public static readonly DesignBinding Null = new DesignBinding();
	}
}
