/*
 * Provides zoom, zoom-in and zoom-out command IDs, numbered 1 to 3, in a dedicated zoom command
 * set.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class ZoomCommands
    {
        // Set up the DWORD value for the zoom commands.
        const int cmdidZoom = 0x0001;
        const int cmdidZoomIn = 0x0002;
        const int cmdidZoomOut = 0x0003;

        // Set up the GUID for this command set.
        readonly static Guid zoomCommandSet = new Guid("{E64E28BE-94CE-4191-A9D8-6D3EEB34A7F0}");

        // Now map the commands.
        public readonly static CommandID Zoom = new CommandID(zoomCommandSet, cmdidZoom);
        /// <summary>
        /// CommandID equality compares both the Guid and the number, so ZoomIn (2) never matches
        /// another set's command that is also numbered 2.
        /// </summary>
        public readonly static CommandID ZoomIn = new CommandID(zoomCommandSet, cmdidZoomIn);
        public readonly static CommandID ZoomOut = new CommandID(zoomCommandSet, cmdidZoomOut);
    }
}
