/*
 * Holds the layout data for a popup form: its overall bounds, caption height, caption text and the
 * text area, from which the caption strip is computed.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;
using System.Security.Permissions;

namespace DevExpress.XtraReports.Design {
    public class PopupFormViewInfo {
        string text = string.Empty;
        Rectangle textBounds = Rectangle.Empty;
        int captionHeight;

        public Rectangle Bounds { get; set; }
        public int CaptionHeight { get { return captionHeight; } set { captionHeight = value; } }
        public string Text { get { return text; } set { text = value; } }
        public Rectangle TextBounds { get { return textBounds; } set { textBounds = value; } }

        /// <summary>
        /// The caption strip takes the top of Bounds at full width, e.g. Bounds (10, 20, 200, 100)
        /// with CaptionHeight 24 gives (10, 20, 200, 24).
        /// </summary>
        public Rectangle GetCaptionRect() {
            return new Rectangle(Bounds.Location, new Size(Bounds.Width, captionHeight));
        }
    }
}
