/*
 * Flags naming which parts of a rectangle are specified. Location, Size and All combine the single
 * bits.
 */
namespace DevExpress.XtraReports.Design {
    using System;

    [Flags]
    public enum RectangleSpecified {
        None = 0,
        X = 1,
        Y = 2,
        Location = X | Y,
        Width = 4,
        Height = 8,
        Size = Width | Height,
        All = Location | Size
    }
}
