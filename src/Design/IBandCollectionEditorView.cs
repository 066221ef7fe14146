/*
 * A contract for a band collection editor view. It holds the edited band collection, a data source
 * and the object shown in its property grid. Its add, remove, up, down and grid controls are
 * switched through write-only flags. It raises events for those buttons, for edit value and
 * property value changes, for node focus and styling, and for a cancelable close. Tree nodes are
 * selected and refreshed by integer id, and reloading can be locked and unlocked.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Configuration;

#endregion

namespace DevExpress.XtraReports.Design {
public interface IBandCollectionEditorView {
	BandCollection EditValue { get; set; }
	object PropertyGridSelectedObject { get; set; }
	bool ButtonAddEnabled { set; }
	bool ButtonRemoveEnabled { set; }
	bool ButtonUpEnabled { set; }
	bool ButtonDownEnabled { set; }
	bool PropertyGridEnabled { set; }
	object DataSource { get; set; }
	event EventHandler EditValueChanged;
	event EventHandler ButtonAddClick;
	event EventHandler ButtonUpClick;
	event EventHandler ButtonDownClick;
	event EventHandler ButtonRemoveClick;
	event NodeEventHandler FocusedNodeChanged;
	event PropertyValueChangedEventHandler PropertyValueChanged;
	event GetCustomNodeCellStyleEventHandler NodeCellStyle;
	event CancelEventHandler Closing;
	void ShowPopupMenu(IDesignerHost designerHost, IList<MenuItemDescription> items);
	int GetPlaceHolderImage(BandKind bandKind);
	void LockReloadNodes();
	void UnlockReloadNodes();
	void SelectTreeNode(int id);
	void RefreshTreeNode(int id);
}
}
