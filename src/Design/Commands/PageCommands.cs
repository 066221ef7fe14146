/*
 * Supplies page setup commands for paper kind, orientation, margins, page color, watermark and the
 * page setup dialog. The counter numbers them 1 to 6 in declaration order.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class PageCommands
    {
        static int i = 0;
        /// <summary>
        /// Reordering these fields changes their numbers. For example, moving PageSetup to the top
        /// would make it 1.
        /// </summary>
        static readonly Guid commandSet = new Guid("{68679F3F-AA9C-4EA3-B305-4623A31C1F1C}");
        public static readonly CommandID PaperKind = new CommandID(commandSet, ++i);
        public static readonly CommandID Orientation = new CommandID(commandSet, ++i);
        public static readonly CommandID Margins = new CommandID(commandSet, ++i);
        public static readonly CommandID Color = new CommandID(commandSet, ++i);
        public static readonly CommandID Watermark = new CommandID(commandSet, ++i);
        public static readonly CommandID PageSetup = new CommandID(commandSet, ++i);
    }
}
