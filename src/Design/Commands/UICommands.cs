/*
 * Collects the designer window's commands: opening and saving files, new reports, MDI layout and
 * tabbed or window mode, remote report check-in and revisions, grid and snapping toggles,
 * warnings, styles and control navigation. All share one Guid and get numbers 1 to 31 from the
 * counter. RemoteReportCommands groups the remote-report commands so they can be handled together.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class UICommands
    {
        /// <summary>
        /// Returns a new array on each call holding CheckIn, UploadNewRemoteReport, UndoCheckOut,
        /// OpenRemoteReport and RevertToRevision, which are numbers 17, 21, 18, 20 and 22. Logout
        /// (19) is not in the list.
        /// </summary>
        public static CommandID[] RemoteReportCommands
        {
            get
            {
                return new CommandID[] { CheckIn, UploadNewRemoteReport, UndoCheckOut, OpenRemoteReport, RevertToRevision };
            }
        }
        /// <summary>
        /// Numbers follow declaration order: OpenFile is 1, Close is 15, CheckIn is 17,
        /// DrawWatermark is 23 and NavigateToControl is 31. Adding a field in the middle renumbers
        /// everything below it.
        /// </summary>
        static int i = 0;
        static readonly Guid UICommandSet = new Guid("{2B998921-D5C4-4eb9-B4A3-3D72732325D5}");
        public static readonly CommandID OpenFile = new CommandID(UICommandSet, ++i);
        public static readonly CommandID SaveFile = new CommandID(UICommandSet, ++i);
        public static readonly CommandID SaveFileAs = new CommandID(UICommandSet, ++i);
        public static readonly CommandID SaveAll = new CommandID(UICommandSet, ++i);
        public static readonly CommandID Exit = new CommandID(UICommandSet, ++i);
        public static readonly CommandID EditFavoriteProperties = new CommandID(UICommandSet, ++i);
        public static readonly CommandID NewReport = new CommandID(UICommandSet, ++i);
        public static readonly CommandID NewReportWizard = new CommandID(UICommandSet, ++i);
        public static readonly CommandID Closing = new CommandID(UICommandSet, ++i);
        public static readonly CommandID MdiCascade = new CommandID(UICommandSet, ++i);
        public static readonly CommandID MdiTileHorizontal = new CommandID(UICommandSet, ++i);
        public static readonly CommandID MdiTileVertical = new CommandID(UICommandSet, ++i);
        public static readonly CommandID ShowTabbedInterface = new CommandID(UICommandSet, ++i);
        public static readonly CommandID ShowWindowInterface = new CommandID(UICommandSet, ++i);
        public static readonly CommandID Close = new CommandID(UICommandSet, ++i);
        public static readonly CommandID OpenSubreport = new CommandID(UICommandSet, ++i);
        public static readonly CommandID CheckIn = new CommandID(UICommandSet, ++i);
        public static readonly CommandID UndoCheckOut = new CommandID(UICommandSet, ++i);        
        public static readonly CommandID Logout = new CommandID(UICommandSet, ++i);
        public static readonly CommandID OpenRemoteReport = new CommandID(UICommandSet, ++i);
        public static readonly CommandID UploadNewRemoteReport = new CommandID(UICommandSet, ++i);
        public static readonly CommandID RevertToRevision = new CommandID(UICommandSet, ++i);
        public static readonly CommandID DrawWatermark = new CommandID(UICommandSet, ++i);
        public static readonly CommandID DrawGridLines = new CommandID(UICommandSet, ++i);
        public static readonly CommandID SnapToGrid = new CommandID(UICommandSet, ++i);
        public static readonly CommandID SnapLines = new CommandID(UICommandSet, ++i);
        public static readonly CommandID ShowPrintingWarnings = new CommandID(UICommandSet, ++i);
        public static readonly CommandID ShowExportWarnings = new CommandID(UICommandSet, ++i);
        /// <summary>
        /// This is a different command from ReportExplorerCommands.EditStyles. The two live under
        /// different Guids, and CommandID equality compares both the Guid and the number.
        /// </summary>
        public static readonly CommandID EditStyles = new CommandID(UICommandSet, ++i);
        public static readonly CommandID ExtractStyle = new CommandID(UICommandSet, ++i);
        public static readonly CommandID NavigateToControl = new CommandID(UICommandSet, ++i);
    }
}
