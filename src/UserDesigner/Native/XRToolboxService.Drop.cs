/*
 * The designer's toolbox service: holds the toolbox items by category and the selected item, and
 * carries an item in a drag's data object, so a drop on the design view finds the item dragged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public partial class XRToolboxService : IToolboxService {
		/// <summary>
		/// Data format key under which a ToolboxItem is both stored when serializing and looked for
		/// first when deserializing.
		/// </summary>
		static readonly string ToolboxItemFormat = typeof(ToolboxItem).FullName;
		/// <summary>
		/// A list of category and item pairs rather than a dictionary, so one item can sit in
		/// several categories and the same pair can be added twice.
		/// </summary>
		readonly List<KeyValuePair<string, ToolboxItem>> items = new List<KeyValuePair<string, ToolboxItem>>();
		/// <summary>
		/// One creator per data format: adding a creator for a format already present replaces the
		/// earlier one.
		/// </summary>
		readonly Dictionary<string, ToolboxItemCreatorCallback> creators = new Dictionary<string, ToolboxItemCreatorCallback>();
		ToolboxItem selectedItem;

		public CategoryNameCollection CategoryNames { get { return new CategoryNameCollection(items.Select(x => x.Key).Distinct().ToArray()); } }
		public string SelectedCategory { get; set; }
		public void AddCreator(ToolboxItemCreatorCallback creator, string format) { creators[format] = creator; }
		/// <summary>
		/// The host-taking overloads here and below ignore the host and act as the plain ones.
		/// </summary>
		public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { AddCreator(creator, format); }
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) { AddToolboxItem(toolboxItem); }
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) { AddToolboxItem(toolboxItem, category); }
		/// <summary>
		/// Items added without a category go under the current SelectedCategory, which may be null.
		/// </summary>
		public void AddToolboxItem(ToolboxItem toolboxItem) { AddToolboxItem(toolboxItem, SelectedCategory); }
		public void AddToolboxItem(ToolboxItem toolboxItem, string category) { items.Add(new KeyValuePair<string, ToolboxItem>(category, toolboxItem)); }
		public ToolboxItem DeserializeToolboxItem(object serializedObject) { return DeserializeToolboxItem(serializedObject, null); }
		public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host) {
			IDataObject data = serializedObject as IDataObject;
			if(data == null)
				return null;
			// Items in this service's own format win; otherwise a registered creator whose format
			// the data holds builds the item, and null results when no format matches.
			if(data.GetDataPresent(ToolboxItemFormat))
				return data.GetData(ToolboxItemFormat) as ToolboxItem;
			foreach(KeyValuePair<string, ToolboxItemCreatorCallback> creator in creators)
				if(data.GetDataPresent(creator.Key))
					return creator.Value(data, creator.Key);
			return null;
		}
		public ToolboxItem GetSelectedToolboxItem() { return selectedItem; }
		public ToolboxItem GetSelectedToolboxItem(IDesignerHost host) { return selectedItem; }
		public ToolboxItemCollection GetToolboxItems() { return new ToolboxItemCollection(items.Select(x => x.Value).ToArray()); }
		public ToolboxItemCollection GetToolboxItems(IDesignerHost host) { return GetToolboxItems(); }
		public ToolboxItemCollection GetToolboxItems(string category) { return new ToolboxItemCollection(items.Where(x => x.Key == category).Select(x => x.Value).ToArray()); }
		public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host) { return GetToolboxItems(category); }
		public bool IsSupported(object serializedObject, ICollection filterAttributes) { return IsToolboxItem(serializedObject); }
		public bool IsSupported(object serializedObject, IDesignerHost host) { return IsToolboxItem(serializedObject); }
		/// <summary>
		/// Answers by deserializing fully, so a registered creator may be called only to check the
		/// data.
		/// </summary>
		public bool IsToolboxItem(object serializedObject) { return DeserializeToolboxItem(serializedObject) != null; }
		public bool IsToolboxItem(object serializedObject, IDesignerHost host) { return IsToolboxItem(serializedObject); }
		public void Refresh() { }
		public void RemoveCreator(string format) { creators.Remove(format); }
		public void RemoveCreator(string format, IDesignerHost host) { RemoveCreator(format); }
		/// <summary>
		/// Removes the item from every category, while the overload below removes only its pair in
		/// the given category.
		/// </summary>
		public void RemoveToolboxItem(ToolboxItem toolboxItem) { items.RemoveAll(x => x.Value == toolboxItem); }
		public void RemoveToolboxItem(ToolboxItem toolboxItem, string category) { items.RemoveAll(x => x.Value == toolboxItem && x.Key == category); }
		/// <summary>
		/// Clears the selection once the selected item has been created, so GetSelectedToolboxItem
		/// then returns null.
		/// </summary>
		public void SelectedToolboxItemUsed() { selectedItem = null; }
		public object SerializeToolboxItem(ToolboxItem toolboxItem) {
			DataObject data = new DataObject();
			// The item goes into a new DataObject under ToolboxItemFormat, which
			// DeserializeToolboxItem reads back on a drop.
			data.SetData(ToolboxItemFormat, toolboxItem);
			return data;
		}
		public bool SetCursor() { return false; }
		public void SetSelectedToolboxItem(ToolboxItem toolboxItem) { selectedItem = toolboxItem; }
	}
}
