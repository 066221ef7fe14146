/*
 * Stand-in for the UI suite's preview pane of a collection editor: a control told of the
 * collection's changes, an item's property changes and the selected item.
 */
using System.Windows.Forms;

namespace DevExpress.Utils.Design.Internal {
	public interface IDXCollectionEditorPreviewControl {
		Control Control { get; }
		void OnCollectionChanged(CollectionChangedEventArgs args);
		void OnCollectionChanging(CollectionChangingEventArgs args);
		void OnItemChanged(PropertyItemChangedEventArgs args);
		void OnSelectedItemChanged(SelectedItemChangedEventArgs args);
	}
}
