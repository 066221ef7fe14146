/*
 * Shows a small fixed table of car fuel-economy figures in a grid and lets a caller choose which
 * kind of view displays it. The parameterless constructor builds the controls, binds the data
 * table and prepares a plain and a banded view, but attaches neither. The Type constructor then
 * picks one by comparing the type with BandedGridView and AdvBandedGridView, and falls back to the
 * plain view. Both banded choices attach the same banded view.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.Design.ReportGenerator.Data {
    public class SampleForm : XtraForm {
        GridView gridView;
        BandedGridView bandedView;
        IContainer components;
        GridControl gridControl1;
        /// <summary>
        /// Reads whichever view is currently attached, so it reflects the choice made by the Type
        /// constructor.
        /// </summary>
        public GridView GridView { get { return (GridView)gridControl1.MainView; } }
        Type type = typeof(GridView);

        public SampleForm() {
            InitializeComponent();
            InitializeDataSource();
            CreateView();
        }
        /// <summary>
        /// The chained constructor must run first so the grid, the data and both views exist before
        /// one is attached.
        /// </summary>
        public SampleForm(Type type) : this() {
            SetupView(type);
        }

        void InitializeDataSource() {
            gridControl1.DataSource = GetDataTable();
        }

        /// <summary>
        /// These column names are the field names the banded columns bind to, so renaming one needs
        /// a matching change in CreateBandedView.
        /// </summary>
        DataTable GetDataTable() {
            DataTable table = new DataTable();
            table.Columns.Add("Trademark", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("MPG City", typeof(int));
            table.Columns.Add("MPG Highway", typeof(int));
            table.Rows.Add(new object[] { "Toyota", "Camry", 21, 31 });
            table.Rows.Add(new object[] { "BMW", "Z4 Sdrive35i", 19, 26 });
            table.Rows.Add(new object[] { "Nissan", "Altima", 22, 31 });
            table.Rows.Add(new object[] { "Audi", "A6", 25, 33 });
            table.Rows.Add(new object[] { "Ford", "Taurus", 17, 25 });
            table.Rows.Add(new object[] { "Toyota", "Avalon", 21, 31 });
            return table;
        }

        void CreateView() {
            CreateGridView();
            CreateBandedView();
            CreateAdvBandedView();
        }

        void CreateGridView() {
            gridView = new GridView();
        }

        void CreateBandedView() {
            bandedView = new BandedGridView();
            // Two bands split the columns: Trademark and Name go under Model, and the two MPG
            // figures go under MPG.
            GridBand bandInfo = new GridBand() { Caption = "Model", Name = "Model" };
            GridBand bandMPG = new GridBand() { Caption = "MPG", Name = "MPG" };
            bandedView.Bands.AddRange(new GridBand[] { bandInfo, bandMPG });
            BandedGridColumn colTrademark = new BandedGridColumn() { FieldName = "Trademark", Name = "Trademark", Visible = true };
            BandedGridColumn colName = new BandedGridColumn() { FieldName = "Name", Name = "Name", Visible = true };
            BandedGridColumn colMpgCity = new BandedGridColumn() { FieldName = "MPG City", Name = "City", Visible = true };
            BandedGridColumn colMpgHighway = new BandedGridColumn() { FieldName = "MPG Highway", Name = "Highway", Visible = true };
            bandedView.Columns.AddRange(new BandedGridColumn[] { colTrademark, colName, colMpgCity, colMpgHighway });
            // Each column is added to the view first and then tied to its band through OwnerBand.
            colTrademark.OwnerBand = bandInfo;
            colName.OwnerBand = bandInfo;
            colMpgCity.OwnerBand = bandMPG;
            colMpgHighway.OwnerBand = bandMPG;
        }

        /// <summary>
        /// Reuses the banded setup, so the advanced choice shows the same banded layout.
        /// </summary>
        void CreateAdvBandedView() {
            CreateBandedView();
        }

        /// <summary>
        /// The type is compared exactly, so a type derived from either banded view, or any other
        /// type, falls back to the plain grid view.
        /// </summary>
        void SetupView(Type type) {
            this.type = type;
            if (IsAdvBandedView) {
                SetupAdvBandedView();
                return;
            }
            if (IsBandedView) {
                SetupBandedView();
                return;
            }
            SetupGridView();
        }
        bool IsBandedView { get { return type == typeof(BandedGridView); } }
        bool IsAdvBandedView { get { return type == typeof(AdvBandedGridView); } }

        void SetupGridView() {
            gridControl1.MainView = gridView;
        }
        void SetupBandedView() {
            gridControl1.MainView = bandedView;
        }
        void SetupAdvBandedView() {
            gridControl1.MainView = bandedView;
        }

        /// <summary>
        /// The components container is disposed only when called from Dispose rather than a
        /// finalizer; the base form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the form with the grid control. Setup is wrapped in BeginInit/EndInit and
        /// suspended layout so the grid and the form settle once, at the end.
        /// </summary>
        void InitializeComponent() {
            gridControl1 = new GridControl();
            ((ISupportInitialize)gridControl1).BeginInit();
            SuspendLayout();
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.Location = new Point(0, 0);
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(459, 261);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new BaseView[0]);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(459, 261);
            Controls.Add(gridControl1);
            Name = "SampleForm";
            Text = "SampleForm";
            ((ISupportInitialize)gridControl1).EndInit();
            ResumeLayout(false);
        }
    }
}
