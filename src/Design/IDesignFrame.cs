#region Using directives


#endregion

namespace DevExpress.XtraReports.Design {
    /// <summary>
    /// Represents a design frame of a report band.
    /// </summary>
    public interface IDesignFrame {
        /// <summary>
        /// Gets or sets the frame's expansion state.
        /// </summary>
        bool Expanded { get; set; }

        /// <summary>
        /// Gets the text of the frame's label.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// Gets the frame's report band.
        /// </summary>
        UI.Band Band { get; }
    }
}
