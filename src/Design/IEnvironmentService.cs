/*
 * A contract reporting whether the designer runs as the end-user designer.
 */
namespace DevExpress.XtraReports.Design {
    public interface IEnvironmentService {
        bool IsEndUserDesigner { get; }
    }
}
