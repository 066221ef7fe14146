/*
 * Holds commands fitting text to bounds, bounds to text and bounds to the container, numbered 1 to
 * 3.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class FitCommands
    {
        static int i = 0;
        /// <summary>
        /// Guid accepts this string without braces, so it parses the same as the braced form.
        /// </summary>
        static readonly Guid commandSet = new Guid("A7B2F6B6-DB3B-4F34-8C20-D7B9AC7D505F");
        public static readonly CommandID FitTextToBounds = new CommandID(commandSet, ++i);
        public static readonly CommandID FitBoundsToText = new CommandID(commandSet, ++i);
        public static readonly CommandID FitBoundsToContainer = new CommandID(commandSet, ++i);
    }
}
