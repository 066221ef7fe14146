/*
 * Stand-in for the suite's natural string order: runs of digits compare by their number, the rest
 * by ordinal text, so "Item 2" comes before "Item 10".
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Utils {
	public partial class NaturalStringComparer : IComparer<string>, IDisposable {
		public int Compare(string x, string y) {
			if(x == null || y == null)
				return x == null ? (y == null ? 0 : -1) : 1;
			int i = 0, j = 0;
			while(i < x.Length && j < y.Length) {
				if(char.IsDigit(x[i]) && char.IsDigit(y[j])) {
					int startX = i, startY = j;
					while(i < x.Length && char.IsDigit(x[i]))
						i++;
					while(j < y.Length && char.IsDigit(y[j]))
						j++;
					string numberX = x.Substring(startX, i - startX).TrimStart('0');
					string numberY = y.Substring(startY, j - startY).TrimStart('0');
					int result = numberX.Length != numberY.Length ? numberX.Length.CompareTo(numberY.Length) : string.CompareOrdinal(numberX, numberY);
					if(result != 0)
						return result;
				} else {
					int result = x[i].CompareTo(y[j]);
					if(result != 0)
						return result;
					i++;
					j++;
				}
			}
			return (x.Length - i).CompareTo(y.Length - j);
		}
		public void Dispose() {
		}
	}
}
