namespace DevExpress.XtraReports.Design.Behaviours {    
    public interface IDesignerBehaviour {
        void AdornControl(ControlDrawEventArgs e);
        void SetDefaultComponentBounds();
        void ProcessGrabHandle();
    }

    public interface IDesignerBehaviourService {
        IDesignerBehaviour GetBehaviour(XRControlDesigner designer);
    }
}
