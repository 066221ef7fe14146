/*
 * Defines the identifiers for border editing commands in a designer, each pairing one shared
 * command set Guid with a sequential number.
 */
namespace DevExpress.XtraReports.Design.Commands {
    using System;
    using System.ComponentModel.Design;

    public static class BorderCommands {
        /// <summary>
        /// Initializers run in textual order, so each ++i yields the next number: BordersAll 1,
        /// BorderTop 4, BorderDashStyle 9; inserting or reordering lines renumbers later commands.
        /// </summary>
        static int i = 0;
        static readonly Guid commandSet = new Guid("{7081D69C-B917-4124-89D6-DD8B2EA8A038}");
        public static readonly CommandID BordersAll = new CommandID(commandSet, ++i);
        public static readonly CommandID BordersNone = new CommandID(commandSet, ++i);
        public static readonly CommandID BorderLeft = new CommandID(commandSet, ++i);
        public static readonly CommandID BorderTop = new CommandID(commandSet, ++i);
        public static readonly CommandID BorderRight = new CommandID(commandSet, ++i);
        public static readonly CommandID BorderBottom = new CommandID(commandSet, ++i);
        public static readonly CommandID BorderColor = new CommandID(commandSet, ++i);
        public static readonly CommandID BorderWidth = new CommandID(commandSet, ++i);
        public static readonly CommandID BorderDashStyle = new CommandID(commandSet, ++i);
    }
}
