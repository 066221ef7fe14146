/*
 * Win32 window style bits that exclude sibling and child window areas when painting.
 */
namespace DevExpress.XtraReports.Design {
    public static class WindowStyle {
        public const int WS_CLIPSIBLINGS = 0x04000000;
        public const int WS_CLIPCHILDREN = 0x02000000;
    }
}
