/*
 * The favorite properties dialog: the component types on the left, on the right the properties of
 * the types chosen there, checked when they are favorites; checking one makes it a favorite of
 * its type. OK keeps the choice, Cancel drops it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraReports.Design.FavoriteProperties {
	/// <summary>
	/// Every check change goes straight to the PropertyPresenter behind the checked item, so the
	/// presenters passed in through EditValue are changed while the dialog is open. TreeList is
	/// only created, docked and exposed here; nothing in this class fills it or links it to the
	/// property list.
	/// </summary>
	class FavoritePropertyEditorForm : Form {
		readonly CheckedListBox propertyList = new CheckedListBox() { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
		PropertyPresenter[] editValue = new PropertyPresenter[0];
		/// <summary>
		/// True only while the EditValue setter refills the list. Adding an item that is already
		/// checked raises ItemCheck, and OnItemCheck must not write that back to the presenter as
		/// if the user had clicked it.
		/// </summary>
		bool filling;
		public FavoritePropertyEditorForm(IServiceProvider serviceProvider) {
			Text = "Favorite Properties";
			Size = new System.Drawing.Size(600, 450);
			StartPosition = FormStartPosition.CenterParent;
			TreeList = new TreeList() { Dock = DockStyle.Left, Width = 220 };
			Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttons = new Panel() { Dock = DockStyle.Bottom, Height = 30 };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			Controls.Add(propertyList);
			Controls.Add(TreeList);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
			propertyList.ItemCheck += OnItemCheck;
		}
		public TreeList TreeList { get; }
		public CheckedListBox PropertyList { get { return propertyList; } }
		public PropertyPresenter[] EditValue {
			get { return editValue; }
			set {
				// A null value becomes an empty array, so the getter and the loop below never see
				// null. Giving null clears the list.
				editValue = value ?? new PropertyPresenter[0];
				filling = true;
				try {
					propertyList.Items.Clear();
					// Items follow the order of the presenters, and within each presenter its
					// names, which are already sorted. With two or more presenters, each item
					// shows its type's name so equal property names can be told apart.
					foreach(PropertyPresenter presenter in editValue)
						foreach(string name in presenter.PropertyNames)
							propertyList.Items.Add(new PropertyItem(presenter, name, editValue.Length > 1), presenter.IsFavorite(name));
				} finally {
					// This is reset in finally, so an exception while adding items cannot leave
					// the form ignoring every later check click.
					filling = false;
				}
			}
		}
		void OnItemCheck(object sender, ItemCheckEventArgs e) {
			if(filling)
				return;
			// e.Index is the item's place in Items, in the order the setter added them. ItemCheck
			// fires before the box changes, so the state to store is e.NewValue, not the item's
			// current check state.
			PropertyItem item = (PropertyItem)propertyList.Items[e.Index];
			item.Presenter.SetFavorite(item.Name, e.NewValue == CheckState.Checked);
		}
		class PropertyItem {
			readonly bool showType;
			public PropertyItem(PropertyPresenter presenter, string name, bool showType) {
				Presenter = presenter;
				Name = name;
				this.showType = showType;
			}
			public PropertyPresenter Presenter { get; }
			public string Name { get; }
			public override string ToString() {
				// For example, property "Text" of an XRLabel presenter shows as "XRLabel.Text"
				// when several types are listed, and as "Text" when only one is.
				return showType ? Presenter.ComponentType.Name + "." + Name : Name;
			}
		}
	}
}
