/*
 * Command visibility flags combine with OR: All = 0x07 = Toolbar 0x01 | ContextMenu 0x02 | Verb
 * 0x04, and None is 0.
 */
using System;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.UserDesigner {
	internal delegate void CommandIDEventHandler(object sender, CommandIDEventArgs e);

	[Flags]
	public enum CommandVisibility { None = 0x00, Toolbar = 0x01, ContextMenu = 0x02, Verb = 0x04, All = 0x07 }

	internal enum EUDVisibility { Default, Visible, Hidden }
}
