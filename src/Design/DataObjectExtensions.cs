/*
 * Extension methods that read drag-and-drop payloads in the designer: an existing file path, a
 * report gallery item of an accepted kind, a toolbox item deserialized through the host's
 * IToolboxService, and the drop point. The Try methods set their out value to null whenever they
 * return false.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.Design {
    static class DataObjectExtensions {
        public static bool TryGetDropFilePath(this IDataObject dataObject, out string path) {
            if(dataObject.GetDataPresent(DataFormats.FileDrop)) {
                string[] data = dataObject.GetData(DataFormats.FileDrop) as string[];
                // Only the first dropped path is considered, and it must name an existing file.
                if(data != null && !string.IsNullOrEmpty(data[0]) && System.IO.File.Exists(data[0])) {
                    path = data[0];
                    return true;
                }
            }
            path = null;
            return false;
        }

        public static bool TryGetGalleryItem(this IDataObject dataObject, out GalleryItem item) {
            if(dataObject.GetDataPresent(typeof(GalleryItem))) {
                GalleryItem data = dataObject.GetData(typeof(GalleryItem)) as GalleryItem;
                // Items whose ItemKind is not in ItemKind.Items are rejected, even if the data has
                // the right type.
                if(data != null && ItemKind.Items.Contains(data.ItemKind)) {
                    item = data;
                    return true;
                }
            }
            item = null;
            return false;
        }

        public static ToolboxItem GetToolboxItem(this IDataObject data, IDesignerHost host) {
            // Any exception during deserialization gives null, just as a missing toolbox service
            // does.
            try {
                var toolboxService = host.GetService(typeof(IToolboxService)) as IToolboxService;
                return toolboxService != null ? toolboxService.DeserializeToolboxItem(data, host) : null;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// DragEventArgs X and Y are screen coordinates, so the returned point is in screen space.
        /// </summary>
        public static Point GetMousePosition(this DragEventArgs e) {
            return new Point(e.X, e.Y);
        }
    }
}
