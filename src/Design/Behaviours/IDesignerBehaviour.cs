/*
 * A contract for control adornment, default bounds and grab handle processing in a designer.
 */
namespace DevExpress.XtraReports.Design.Behaviours {    
    public interface IDesignerBehaviour {
        void AdornControl(ControlDrawEventArgs e);
        void SetDefaultComponentBounds();
        void ProcessGrabHandle();
    }
}
