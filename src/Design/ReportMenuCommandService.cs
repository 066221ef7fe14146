/*
 * The report designer's menu command service: it finds a command by its ID and invokes it with the
 * arguments given, as one array the command's executor reads by position or by type. Its field
 * drop menu offers the controls a dropped field can become; the fields and the target control
 * come from the dictionary service, and the menu's point is the drop point. Its selection menu
 * offers cut, copy, paste, delete, add to gallery and the primary selection's designer verbs; its
 * report explorer menu offers the explorer commands for the node the dictionary service names, and
 * the parameter commands for the field list's Parameters node. An item is enabled as its command is.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportMenuCommandService : MenuCommandService, IMenuCommandServiceEx {
		readonly IServiceProvider serviceProvider;
		public ReportMenuCommandService(IServiceProvider serviceProvider) : base(serviceProvider) {
			this.serviceProvider = serviceProvider;
		}
		internal ContextMenuStrip ContextMenu { get; private set; }
		public bool GlobalInvoke(CommandID commandID, params object[] args) {
			MenuCommand command = FindCommand(commandID);
			if(command == null)
				return false;
			command.Invoke(args ?? new object[0]);
			return true;
		}
		public override void ShowContextMenu(CommandID menuID, int x, int y) {
			if(menuID != MenuCommandServiceCommands.FieldDropMenu && menuID != MenuCommands.SelectionMenu && menuID != MenuCommandServiceCommands.ReportExplorerMenu) {
				base.ShowContextMenu(menuID, x, y);
				return;
			}
			IDictionaryService dictionary = (IDictionaryService)serviceProvider.GetService(typeof(IDictionaryService));
			ContextMenu?.Dispose();
			ContextMenu = new ContextMenuStrip();
			if(menuID == MenuCommands.SelectionMenu) {
				AddItem("Cut", StandardCommands.Cut);
				AddItem("Copy", StandardCommands.Copy);
				AddItem("Paste", StandardCommands.Paste);
				AddItem("Delete", StandardCommands.Delete);
				AddItem("Add To Gallery", GalleryCommands.AddToGallery);
				IDesignerHost host = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
				object primary = ((ISelectionService)serviceProvider.GetService(typeof(ISelectionService))).PrimarySelection;
				IDesigner designer = primary is IComponent component ? host.GetDesigner(component) : null;
				if(designer != null)
					foreach(DesignerVerb verb in designer.Verbs)
						ContextMenu.Items.Add(verb.Text, null, (sender, e) => verb.Invoke());
				ContextMenu.Show(new Point(x, y));
				return;
			}
			if(menuID == MenuCommandServiceCommands.ReportExplorerMenu) {
				object node = dictionary.GetValue("ReportExplorerNode");
				if(node is XtraReport)
					AddItem("Add Data Source...", ReportExplorerCommands.AddDataSource);
				else if(node is XRControlStyle) {
					AddItem("Delete Style", ReportExplorerCommands.DeleteStyle);
					AddItem("Clone Style", ReportExplorerCommands.CloneStyle);
					AddItem("Select Controls with Style", ReportExplorerCommands.SelectControlsWithStyle);
				} else if(node is FormattingRule) {
					AddItem("Delete Formatting Rule", ReportExplorerCommands.DeleteFormattingRule);
					AddItem("Clone Formatting Rule", ReportExplorerCommands.CloneFormattingRule);
					AddItem("Select Controls with Formatting Rule", ReportExplorerCommands.SelectControlsWithFormattingRule);
				} else if(Equals(node, "StyleSheet")) {
					AddItem("Add Style", ReportExplorerCommands.AddStyle);
					AddItem("Edit Styles...", ReportExplorerCommands.EditStyles);
					AddItem("Purge Styles", ReportExplorerCommands.PurgeStyles);
					AddItem("Clear Styles", ReportExplorerCommands.ClearStyles);
				} else if(Equals(node, "FormattingRuleSheet")) {
					AddItem("Add Formatting Rule", ReportExplorerCommands.AddFormattingRule);
					AddItem("Edit Formatting Rules...", ReportExplorerCommands.EditFormattingRules);
					AddItem("Purge Formatting Rules", ReportExplorerCommands.PurgeFormattingRules);
					AddItem("Clear Formatting Rules", ReportExplorerCommands.ClearFormattingRules);
				} else if(Equals(node, "Parameters")) {
					AddItem("Add Parameter...", ReportCommands.AddParameter);
					AddItem("Edit Parameters...", ReportCommands.EditParameters);
					AddItem("Remove All Parameters", ReportCommands.RemoveAllParameters);
				}
				if(ContextMenu.Items.Count > 0)
					ContextMenu.Show(new Point(x, y));
				return;
			}
			object data = dictionary.GetValue("DataInfos");
			object target = dictionary.GetValue("TargetControl");
			PointF dropPoint = new PointF(x, y);
			AddItem("Label", BandCommands.BindFieldToXRLabel, dropPoint, data, target);
			AddItem("Check Box", BandCommands.BindFieldToXRCheckBox, dropPoint, data, target);
			AddItem("Picture Box", BandCommands.BindFieldToXRPictureBox, dropPoint, data, target);
			AddItem("Table", BandCommands.BindFieldsToXRTable, true, dropPoint, data, target);
			AddItem("Table with Field Names", BandCommands.BindFieldsToXRTable, false, dropPoint, data, target);
			ContextMenu.Show(Cursor.Position);
		}
		void AddItem(string text, CommandID commandID, params object[] args) {
			ContextMenu.Items.Add(text, null, (sender, e) => GlobalInvoke(commandID, args)).Enabled = FindCommand(commandID)?.Enabled == true;
		}
	}
}
