/*
 * Defines move-up and move-down commands for changing band order, numbered 1 and 2 under their own
 * Guid.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class ReorderBandsCommands
    {
        // Set up the DWORD value for the move commands.
        const int cmdidMoveUp = 0x0001;
        /// <summary>
        /// The constants fix these numbers, so MoveDown stays 2 whatever order the fields are
        /// declared in.
        /// </summary>
        const int cmdidMoveDown = 0x0002;

        // Set up the GUID for this command set.
        readonly static Guid reorderBandsCommandSet = new Guid("{5C7A8AB6-E5C6-42bf-AC5E-29F6B6803A6B}");

        // Now map the commands.
        public readonly static CommandID MoveUp = new CommandID(reorderBandsCommandSet, cmdidMoveUp);
        public readonly static CommandID MoveDown = new CommandID(reorderBandsCommandSet, cmdidMoveDown);
    }
}
