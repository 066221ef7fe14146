/*
 * Defines the script editor's validate, select-control and select-event commands, numbered 1 to 3,
 * and returns them as a group.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class ScriptsCommands
    {
        public static CommandID[] AllCommands {
            get {
                return new CommandID[] { ScriptsValidate, ScriptsSelectControl, ScriptsSelectEvent };
            }
        }
        static int i = 0;
        /// <summary>
        /// This field has the same name as the one in UICommands but holds its own Guid, so these
        /// IDs do not collide with UICommands numbers 1 to 3.
        /// </summary>
        static readonly Guid UICommandSet = new Guid("{BC2ACC06-B013-4EC5-AA9B-3C6266848D15}");
        public static readonly CommandID ScriptsValidate = new CommandID(UICommandSet, ++i);
        public static readonly CommandID ScriptsSelectControl = new CommandID(UICommandSet, ++i);
        public static readonly CommandID ScriptsSelectEvent = new CommandID(UICommandSet, ++i);
    }
}
