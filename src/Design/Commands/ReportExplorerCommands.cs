/*
 * Declares the report explorer's commands for styles and formatting rules (add, delete, edit,
 * clone, select the controls that use one, purge, clear), for adding a data source, and for
 * assigning a style or rule to a control. The style and rule groups mirror each other, and all
 * seventeen commands share one Guid and are numbered by the counter.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class ReportExplorerCommands
    {
        /// <summary>
        /// Styles take numbers 1 to 7, formatting rules take 8 to 14, AddDataSource is 15, and the
        /// two assign commands are 16 and 17.
        /// </summary>
        static int i = 0;
        static readonly Guid formattingComponentCommandSet = new Guid("{D8BFC58C-32D8-4856-85DB-72877B40EC00}");
        public static readonly CommandID AddStyle = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID DeleteStyle = new CommandID(formattingComponentCommandSet, ++i);
        /// <summary>
        /// This is not the same command as UICommands.EditStyles, because the Guids differ.
        /// </summary>
        public static readonly CommandID EditStyles = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID CloneStyle = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID SelectControlsWithStyle = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID PurgeStyles = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID ClearStyles = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID AddFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID DeleteFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID EditFormattingRules = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID CloneFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID SelectControlsWithFormattingRule = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID PurgeFormattingRules = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID ClearFormattingRules = new CommandID(formattingComponentCommandSet, ++i);
        /// <summary>
        /// This is distinct from ReportCommands.AddNewDataSource, which belongs to another command
        /// set.
        /// </summary>
        public static readonly CommandID AddDataSource = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID AssignStyleToXRControl = new CommandID(formattingComponentCommandSet, ++i);
        public static readonly CommandID AssignRuleToXRControl = new CommandID(formattingComponentCommandSet, ++i);
    }
}
