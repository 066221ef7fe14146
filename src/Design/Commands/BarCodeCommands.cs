/*
 * Defines bar code commands for symbology, auto module and show text, numbered 1 to 3 by the
 * counter under their own Guid.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class BarCodeCommands
    {
        static int i = 0;
        static readonly Guid commandSet = new Guid("09DC0624-AAFB-44F8-B8AA-4E30D4E266F9");
        public static readonly CommandID Symbology = new CommandID(commandSet, ++i);
        public static readonly CommandID AutoModule = new CommandID(commandSet, ++i);
        public static readonly CommandID ShowText = new CommandID(commandSet, ++i);
    }
}
