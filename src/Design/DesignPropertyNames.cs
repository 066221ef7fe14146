namespace DevExpress.XtraReports.Design {
    /// <summary>
    /// Specifies names of Design properties.
    /// </summary>
    public static class DesignPropertyNames {
        /// <summary>
        /// Specifies the name of the ShowExportWarnings Design property.
        /// </summary>
        public const string ShowExportWarnings = "ShowExportWarnings";
        /// <summary>
        /// Specifies the name of the ShowPrintingWarnings Design Property.
        /// </summary>
        public const string ShowPrintingWarnings = "ShowPrintingWarnings";
        /// <summary>
        /// Specifies the name of the DrawGrid Design property.
        /// </summary>
        public const string DrawGrid = "DrawGrid";
        /// <summary>
        /// Specifies the name of the DrawWatermark Design Property.
        /// </summary>
        public const string DrawWatermark = "DrawWatermark";
        /// <summary>
        /// Specifies the name of the GridSize Design property.
        /// </summary>
        public const string GridSize = "GridSize";
        /// <summary>
        /// Specifies the name of the SnapToGrid Design property.
        /// </summary>
        public const string SnapToGrid = "SnapToGrid";
        /// <summary>
        /// Specifies the name of the SnappingMode Design property.
        /// </summary>
        public const string SnappingMode = "SnappingMode";
        /// <summary>
        /// Specifies the name of the PreviewRowCount Design property.
        /// </summary>
        public const string PreviewRowCount = "PreviewRowCount";
        /// <summary>
        /// Specifies the name of the Expanded Design property.
        /// </summary>
        public const string Expanded = "Expanded";
    }
}
