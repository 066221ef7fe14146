/*
 * Declares the HTML view's navigation commands, refresh, back, forward, home and find, numbered 1
 * to 5 in one command set.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class HtmlCommands
    {
        /// <summary>
        /// Returns a fresh array of all five commands on every call. As a getter it sees the fields
        /// already initialized, even though it is declared above them.
        /// </summary>
        public static CommandID[] AllCommands {
            get {
                return new CommandID[] { Refresh, Backward, Forward, Home, Find }; 
            }
        }
        static int i = 0;
        static readonly Guid htmlCommandSet = new Guid("{5F350DAC-D86A-4c25-B25D-C4F8E324BE6C}");
        public static readonly CommandID Refresh = new CommandID(htmlCommandSet, ++i);
        public static readonly CommandID Backward = new CommandID(htmlCommandSet, ++i);
        public static readonly CommandID Forward = new CommandID(htmlCommandSet, ++i);
        public static readonly CommandID Home = new CommandID(htmlCommandSet, ++i);
        public static readonly CommandID Find = new CommandID(htmlCommandSet, ++i);
    }
}
