/*
 * The report designer's menu command service: it finds a command by its ID and invokes it with the
 * arguments given, as one array the command's executor reads by position or by type. Its field
 * drop menu offers the controls a dropped field can become; the fields and the target control
 * come from the dictionary service, and the menu's point is the drop point.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;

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
			if(menuID != MenuCommandServiceCommands.FieldDropMenu) {
				base.ShowContextMenu(menuID, x, y);
				return;
			}
			IDictionaryService dictionary = (IDictionaryService)serviceProvider.GetService(typeof(IDictionaryService));
			object data = dictionary.GetValue("DataInfos");
			object target = dictionary.GetValue("TargetControl");
			PointF dropPoint = new PointF(x, y);
			ContextMenu?.Dispose();
			ContextMenu = new ContextMenuStrip();
			AddItem("Label", BandCommands.BindFieldToXRLabel, dropPoint, data, target);
			AddItem("Check Box", BandCommands.BindFieldToXRCheckBox, dropPoint, data, target);
			AddItem("Picture Box", BandCommands.BindFieldToXRPictureBox, dropPoint, data, target);
			AddItem("Table", BandCommands.BindFieldsToXRTable, true, dropPoint, data, target);
			AddItem("Table with Field Names", BandCommands.BindFieldsToXRTable, false, dropPoint, data, target);
			ContextMenu.Show(Cursor.Position);
		}
		void AddItem(string text, CommandID commandID, params object[] args) {
			ContextMenu.Items.Add(text, null, (sender, e) => GlobalInvoke(commandID, args));
		}
	}
}
