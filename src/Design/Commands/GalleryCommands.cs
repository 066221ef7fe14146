/*
 * Defines commands for a gallery of layouts and styles. They cover adding items, applying a layout
 * to the report or a band, adding to the report's style sheet or components, folder and cut, copy
 * and paste operations, and saving, loading or refreshing the gallery. AllCommands returns all
 * fifteen so they can be handled as a group.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class GalleryCommands
    {
        /// <summary>
        /// Builds a new array on each call, listing the fields in declaration order, so
        /// AllCommands[k] has ID k + 1. For example, index 0, AddToGallery, is 1 and index 14,
        /// RefreshGallery, is 15. A new field must also be added here to be part of the group.
        /// </summary>
        public static CommandID[] AllCommands {
            get {
                return new CommandID[] { AddToGallery, ApplyLayoutToReport, ApplyLayoutToBand, AddToReportStyleSheet, AddToReportComponents,
                AddGalleryFolder, CutGalleryItem, CopyGalleryItem, PasteGalleryItem, DeleteGalleryItem, MoveGalleryItem, RenameGalleryItem,
                SaveGalleryAs, LoadGallery, RefreshGallery};
            }
        }
        static int i = 0;
        static readonly Guid commandSet = new Guid("{601EF50C-E38D-40F0-B98F-7A2BBDFDA86E}");
        public static readonly CommandID AddToGallery = new CommandID(commandSet, ++i);
        public static readonly CommandID ApplyLayoutToReport = new CommandID(commandSet, ++i);
        public static readonly CommandID ApplyLayoutToBand = new CommandID(commandSet, ++i);
        public static readonly CommandID AddToReportStyleSheet = new CommandID(commandSet, ++i);
        public static readonly CommandID AddToReportComponents = new CommandID(commandSet, ++i);
        public static readonly CommandID AddGalleryFolder = new CommandID(commandSet, ++i);
        public static readonly CommandID CutGalleryItem = new CommandID(commandSet, ++i);
        public static readonly CommandID CopyGalleryItem = new CommandID(commandSet, ++i);
        public static readonly CommandID PasteGalleryItem = new CommandID(commandSet, ++i);
        public static readonly CommandID DeleteGalleryItem = new CommandID(commandSet, ++i);
        public static readonly CommandID MoveGalleryItem = new CommandID(commandSet, ++i);
        public static readonly CommandID RenameGalleryItem = new CommandID(commandSet, ++i);
        public static readonly CommandID SaveGalleryAs = new CommandID(commandSet, ++i);
        public static readonly CommandID LoadGallery = new CommandID(commandSet, ++i);
        public static readonly CommandID RefreshGallery = new CommandID(commandSet, ++i);
    }
}
