/*
 * Stand-in for the printing layer's comparer of floats within a small tolerance.
 */
using System;

namespace DevExpress.XtraPrinting.Native {
	public partial class FloatsComparer {
		public static readonly FloatsComparer Default = new FloatsComparer(0.001);
		readonly double epsilon;
		public FloatsComparer(double epsilon) {
			this.epsilon = epsilon;
		}
		public bool FirstEqualsSecond(double first, double second) {
			return Math.Abs(first - second) < epsilon;
		}
	}
}
