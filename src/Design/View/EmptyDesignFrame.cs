namespace DevExpress.XtraReports.Design.View {
	using DevExpress.XtraReports.UI;

    class EmptyDesignFrame : IDesignFrame {
        public Band Band { get; private set; }

        bool IDesignFrame.Expanded { get { return false; } set { } }

        string IDesignFrame.Text { get { return string.Empty; } }

        public EmptyDesignFrame(Band band) {
            Band = band;
        }
    }
}
