namespace DevExpress.XtraReports.Design {
    /// <summary>
    /// The indices of the report viewer's tabs.
    /// </summary>
    public static class TabIndices {

        /// <summary>
        /// The index of the tab containing a report designer.
        /// </summary>
        public const int Designer = 0;

        /// <summary>
        /// The index of the tab containing a print preview.
        /// </summary>
        public const int Preview = 1;

        /// <summary>
        /// The index of the tab containing an HTML preview.
        /// </summary>
        public const int Html = 2;

        /// <summary>
        /// The index of the tab containing a script editor.
        /// </summary>
        public const int Scripts = 3;
    }
}
