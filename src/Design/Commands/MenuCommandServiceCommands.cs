/*
 * Names three menus, the selection, field-drop and report-explorer menus, as CommandIDs in their
 * own command set with fixed numbers 1 to 3.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class MenuCommandServiceCommands
    {
        /// <summary>
        /// Explicit constants keep these numbers stable when the fields are reordered, unlike the
        /// counter-based sets.
        /// </summary>
        const int cmdidSelectionMenu = 0x0001;
        const int cmdidFieldDropMenu = 0x0002;
        const int cmdidReportExplorerMenu = 0x0003;
        static readonly Guid menuCommandServiceCommandSet = new Guid("{CA385642-5D1E-4cb6-90FB-F43CB66B6E55}");
        public static readonly CommandID SelectionMenu = new CommandID(menuCommandServiceCommandSet, cmdidSelectionMenu);
        public static readonly CommandID FieldDropMenu = new CommandID(menuCommandServiceCommandSet, cmdidFieldDropMenu);
        public static readonly CommandID ReportExplorerMenu = new CommandID(menuCommandServiceCommandSet, cmdidReportExplorerMenu);
    }
}
