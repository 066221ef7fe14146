/*
 * Stand-in for the printing library's list of a report's image resources, edited in the designer
 * by the project's image items collection editor.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraPrinting.Drawing {
	public partial class ImageItemCollection : Collection<ImageItem> {
	}
}
