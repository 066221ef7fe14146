/*
 * Stand-in for the chart library's series collection: the chart that owns it, handed to each
 * series added.
 */
namespace DevExpress.XtraCharts {
	public partial class SeriesCollection {
		public object Owner { get; set; }
		protected override void InsertItem(int index, Series item) {
			base.InsertItem(index, item);
			item.Owner = Owner;
		}
	}
}
