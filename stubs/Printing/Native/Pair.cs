/*
 * Stand-in for the printing library's pair of two values.
 */
namespace DevExpress.XtraPrinting.Native {
	public partial class Pair<TFirst, TSecond> {
		public TFirst First { get; set; }
		public TSecond Second { get; set; }
		public Pair() { }
		public Pair(TFirst first, TSecond second) {
			First = first;
			Second = second;
		}
	}
}
