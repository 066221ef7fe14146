/*
 * A disposable service that names the type it replaced and can undo that replacement.
 */
namespace DevExpress.XtraReports.Design {
    using System;

    public interface IReplaceableService : IDisposable {
        Type OriginalServiceType { get; }
        void UndoReplace();
    }
}
