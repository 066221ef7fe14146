/*
 * Stand-in for the chart library's series: a named series drawn by one kind of view.
 */
namespace DevExpress.XtraCharts {
	public partial class Series {
		public Series(string name, ViewType view) {
			Name = name;
			View = view;
		}
		public string Name { get; set; }
		public ViewType View { get; set; }
		public override string ToString() {
			return Name;
		}
	}
}
