/*
 * The smart-tag button takes the mouse: it is hot-tracked under the pointer, and a left click
 * opens a popup listing the items of the designer's action lists and its verbs, when they have any;
 * the button stays pressed until the popup closes. A method item or verb runs when clicked; a
 * property item shows its value and offers a list of its standard values, a text box for a value
 * written as text, and its editor and additional editors, run as the property grid would (a
 * drop-down editor's control drops down under the button). The smart-tag service re-shows an
 * open popup when its values change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design {
	public abstract partial class SmartTagSelectionItem : IMouseTarget {
		/// <summary>
		/// The control the popup was last shown on; UpdatePopup reuses it.
		/// </summary>
		Control view;
		/// <summary>
		/// Editor service of the last editor that was run, exposed through EditorDropDown.
		/// </summary>
		EditorContextHelper.EditorService editorService;
		public ContextMenuStrip Popup { get; private set; }
		public ToolStripDropDown EditorDropDown { get { return editorService?.DropDown; } }
		internal XRControlDesignerBase Designer { get { return fDesigner; } }
		public bool IsDisposed { get { return fControl.IsDisposed; } }
		public bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
			return Bounds.Contains(pt);
		}
		public void HandleMouseMove(object sender, BandMouseEventArgs e) {
			// Moving over the button adds HotTracked and ContainsMouse and sets the default cursor
			// on the view.
			SetState(sender, SmartTagState | SmartTagState.HotTracked | SmartTagState.ContainsMouse);
			((Control)sender).Cursor = Cursors.Default;
		}
		public void HandleMouseLeave(object sender, EventArgs e) {
			SetState(sender, SmartTagState & ~(SmartTagState.HotTracked | SmartTagState.ContainsMouse));
		}
		public void HandleMouseDown(object sender, BandMouseEventArgs e) {
			if(e.Button == MouseButtons.Left)
				ShowPopup((Control)sender);
		}
		public void HandleMouseUp(object sender, BandMouseEventArgs e) {
		}
		public void HandleDoubleClick(object sender, BandMouseEventArgs e) {
		}
		public void CommitSelection(RectangleF bounds, IComponent defaultSelection) {
		}
		/// <summary>
		/// Repaints only when the state really changes, and only the button area grown by one pixel
		/// so its border is covered.
		/// </summary>
		void SetState(object sender, SmartTagState state) {
			if(SmartTagState == state)
				return;
			SmartTagState = state;
			((Control)sender).Invalidate(Rectangle.Ceiling(RectangleF.Inflate(Bounds, 1, 1)));
		}
		internal void UpdatePopup(bool show) {
			// show forces a popup. Otherwise the popup is rebuilt only if one is open, so its
			// items show current values.
			if(show || Popup != null && Popup.Visible)
				ShowPopup(view);
		}
		void ShowPopup(Control view) {
			this.view = view;
			// Any previous popup is closed before a fresh one is built. Action items come first,
			// list by list in sorted order, then verbs.
			Popup?.Close();
			ContextMenuStrip popup = Popup = new ContextMenuStrip();
			foreach(DesignerActionList list in fDesigner.ActionLists)
				foreach(DesignerActionItem item in list.GetSortedActionItems())
					popup.Items.Add(CreatePopupItem(list, item));
			foreach(DesignerVerb verb in fDesigner.Verbs)
				popup.Items.Add(new ToolStripMenuItem(verb.Text, null, (sender, e) => verb.Invoke()));
			// With no items, the popup is disposed and the button state is left as it is.
			if(popup.Items.Count == 0) {
				popup.Dispose();
				Popup = null;
				return;
			}
			XRSmartTagService smartTagService = fControl.Site?.GetService(typeof(XRSmartTagService)) as XRSmartTagService;
			if(smartTagService != null)
				smartTagService.Item = this;
			SetState(view, SmartTagState | SmartTagState.Pressed | SmartTagState.Popup);
			popup.Closed += (sender, e) => {
				// Another popup may have replaced this one by the time it closes. The service item
				// is cleared only if it still refers to this item and this popup.
				if(smartTagService != null && smartTagService.Item == this && Popup == popup)
					smartTagService.Item = null;
				SetState(view, SmartTagState & ~(SmartTagState.Pressed | SmartTagState.Popup));
				// Disposal waits until after the Closed event, and each menu item's drop-down is
				// disposed along with the popup.
				view.BeginInvoke((Action)(() => {
					foreach(ToolStripMenuItem menuItem in popup.Items.OfType<ToolStripMenuItem>())
						menuItem.DropDown.Dispose();
					popup.Dispose();
				}));
			};
			popup.Show(view, PopupLocation);
		}
		/// <summary>
		/// The popup opens just below the button, at its left edge, or at its right edge when right
		/// to left.
		/// </summary>
		Point PopupLocation { get { return Point.Round(new PointF(RightToLeft ? Bounds.Right : Bounds.Left, Bounds.Bottom)); } }
		ToolStripItem CreatePopupItem(DesignerActionList list, DesignerActionItem item) {
			DesignerActionMethodItem methodItem = item as DesignerActionMethodItem;
			if(methodItem != null)
				return new ToolStripMenuItem(item.DisplayName, null, (sender, e) => list.GetType().GetMethod(methodItem.MemberName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(list, null));
			DesignerActionPropertyItem propertyItem = item as DesignerActionPropertyItem;
			// The property is looked up on the action list, not on the component. Items that are
			// neither a method nor a found property become plain labels.
			PropertyDescriptor property = propertyItem != null ? TypeDescriptor.GetProperties(list)[propertyItem.MemberName] : null;
			if(property == null)
				return new ToolStripLabel(item.DisplayName);
			EditorContext context = new EditorContext(list.Component.Site, property, list.Component);
			object value = property.GetValue(list);
			ToolStripMenuItem menuItem = new ToolStripMenuItem(item.DisplayName + ": " + property.Converter.ConvertToString(context, value));
			// A property with standard values lists them and checks the current one. Only
			// otherwise does a writable property that converts from text get a text box.
			if(property.Converter.GetStandardValuesSupported(context))
				foreach(object standardValue in property.Converter.GetStandardValues(context))
					menuItem.DropDownItems.Add(new ToolStripMenuItem(property.Converter.ConvertToString(context, standardValue), null, (sender, e) => property.SetValue(list, standardValue)) { Checked = Equals(standardValue, value) });
			else if(!property.IsReadOnly && property.Converter.CanConvertFrom(context, typeof(string))) {
				ToolStripTextBox textBox = new PopupTextBox() { Text = property.Converter.ConvertToString(context, value) };
				textBox.KeyDown += (sender, e) => {
					if(e.KeyCode != Keys.Enter)
						return;
					// Enter closes the popup and then applies the text. A conversion or set error
					// is shown in a message box.
					Popup.Close();
					try {
						property.SetValue(list, property.Converter.ConvertFromString(context, textBox.Text));
					} catch(Exception ex) {
						MessageBox.Show(view, ex.Message);
					}
				};
				menuItem.DropDownItems.Add(textBox);
			}
			// Offers the property's own editor, then one instance per additional editor attribute.
			// Nulls and types that are not editors are dropped.
			foreach(UITypeEditor editor in new[] { property.GetEditor(typeof(UITypeEditor)) }.Concat(property.Attributes.OfType<AdditionalEditorAttribute>().Select(x => Activator.CreateInstance(x.EditorType))).OfType<UITypeEditor>())
				menuItem.DropDownItems.Add(editor.GetEditStyle(context) == UITypeEditorEditStyle.DropDown ? "\u25BC" : "...", null, (sender, e) => {
					// A new editor service is made on each click, placed at the popup location so
					// a drop-down editor opens under the button.
					editorService = new EditorContextHelper.EditorService(list.Component.Site, view, PopupLocation);
					EditorContextHelper.EditValue(editor, new EditorContext(editorService, property, list.Component), editorService, property, list);
				});
			return menuItem;
		}
		sealed class PopupTextBox : ToolStripTextBox {
			protected override bool ProcessDialogKey(Keys keyData) {
				// Enter is turned into a KeyDown event here and reported as handled, so the text
				// box's KeyDown handler receives it.
				if(keyData != Keys.Enter)
					return base.ProcessDialogKey(keyData);
				OnKeyDown(new KeyEventArgs(keyData));
				return true;
			}
		}
		sealed class EditorContext : RuntimeTypeDescriptorContext {
			readonly IServiceProvider provider;
			public EditorContext(IServiceProvider provider, PropertyDescriptor property, IComponent component) : base(property, component) {
				this.provider = provider;
			}
			/// <summary>
			/// Container comes from the instance's site. All other services come from the provider
			/// given, which is the site or the editor service.
			/// </summary>
			public override IContainer Container { get { return ((IComponent)Instance).Site?.Container; } }
			public override object GetService(Type serviceType) {
				return provider.GetService(serviceType);
			}
		}
	}
}
