/*
 * Stand-in for the reporting engine's range of parameter values: a start and an end.
 */
namespace DevExpress.XtraReports.Parameters {
	public partial class Range<T> {
		public Range() { }
		public Range(T start, T end) {
			Start = start;
			End = end;
		}
		public T Start { get; set; }
		public T End { get; set; }
	}
}
