/*
 * Stand-in for the printing library's contract of what lists image resource ids.
 */
using System.Collections.Generic;

namespace DevExpress.XtraPrinting.Drawing {
	public interface IImageItemContainer {
		IEnumerable<string> ImageIds { get; }
	}
}
