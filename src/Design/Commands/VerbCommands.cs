/*
 * Lists designer verb commands such as the report wizard, text and RTF editing, band and binding
 * editors, import and export. The shared counter numbers them 1 through 13 in one command set.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class VerbCommands
    {
        /// <summary>
        /// Each ++i runs as the fields initialize in textual order, so ReportWizard gets 1 and
        /// ExecuteVerb gets 13. The Guid and number together identify a command, so reordering the
        /// fields changes which number a handler sees.
        /// </summary>
        static int i = 0;
        static readonly Guid verbCommandSet = new Guid("{A67B5BF2-E5AA-49f9-9D79-068D89B8EAEE}");
        public static readonly CommandID ReportWizard = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID EditText = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID RtfClear = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID RtfLoadFile = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID EditBands = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID EditLocalization = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID PivotGridDesigner = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID LoadReportTemplate = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID EditBindings = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID ConvertToExpressions = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID Import = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID Export = new CommandID(verbCommandSet, ++i);
        public static readonly CommandID ExecuteVerb = new CommandID(verbCommandSet, ++i);
    }
}
