/*
 * Stand-in for the printing layer's float comparer: whether a value lies strictly between two
 * others, values within the comparer's tolerance counting as equal.
 */
namespace DevExpress.XtraPrinting.Native {
	public partial class FloatsComparer {
		public bool FirstGreaterSecondLessThird(double first, double second, double third) {
			return first > second && !FirstEqualsSecond(first, second) && first < third && !FirstEqualsSecond(first, third);
		}
	}
}
