/*
 * Declares the report-level commands for data sources, calculated fields and parameters as
 * CommandIDs in one shared command set. A static counter numbers them in declaration order, and
 * handlers match a command on its Guid and number pair.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class ReportCommands
    {
        /// <summary>
        /// Static initializers run in textual order, so each ++i below takes the next number. None
        /// gets 1, AddNewDataSource gets 2, and so on up to RemoveAllParameters at 9. Inserting or
        /// moving a line renumbers every command after it.
        /// </summary>
        static int i = 0;
        static readonly Guid reportCommandSet = new Guid("{91EE9205-B4F8-4d6c-BA02-741365F24330}");
        public static readonly CommandID None = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID AddNewDataSource = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID ApplyDataSource = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID AddCalculatedField = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID EditCalculatedFields = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID RemoveAllCalculatedFields = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID AddParameter = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID EditParameters = new CommandID(reportCommandSet, ++i);
        public static readonly CommandID RemoveAllParameters = new CommandID(reportCommandSet, ++i);
    }
}
