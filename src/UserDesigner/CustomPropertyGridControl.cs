/*
 * The designer's property grid: while it shows no rows and ShowEmptyTabText is set, it shows the
 * empty-tab text and a link under it that raises EmptyTabLinkClick.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;

namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// The empty-tab text and link are two extra child controls on top of the grid;
	/// PropertyGridControl itself is not asked to draw anything for the empty case.
	/// </summary>
	public class CustomPropertyGridControl : PropertyGridControl {
		/// <summary>
		/// The label is 40 pixels high with its text aligned bottom-centre, so the text sits just
		/// above the link; it stays hidden until UpdateEmptyTabText shows it.
		/// </summary>
		readonly Label emptyTabLabel = new Label() { Dock = DockStyle.Top, AutoSize = false, Height = 40, TextAlign = System.Drawing.ContentAlignment.BottomCenter, Visible = false };
		readonly LinkLabel emptyTabLinkLabel = new LinkLabel() { Dock = DockStyle.Top, AutoSize = false, TextAlign = System.Drawing.ContentAlignment.TopCenter, Visible = false };
		bool showEmptyTabText;
		public CustomPropertyGridControl() {
			emptyTabLinkLabel.LinkClicked += (s, e) => EmptyTabLinkClick?.Invoke(this, EventArgs.Empty);
			// Both labels dock to the top, and WinForms docks the last-added control first, so
			// adding the link before the label puts the label above the link.
			Controls.Add(emptyTabLinkLabel);
			Controls.Add(emptyTabLabel);
		}
		public string EmptyTabText {
			get { return emptyTabLabel.Text; }
			set { emptyTabLabel.Text = value; }
		}
		public string EmptyTabLink {
			get { return emptyTabLinkLabel.Text; }
			set { emptyTabLinkLabel.Text = value; }
		}
		public event EventHandler EmptyTabLinkClick;
		public bool ShowEmptyTabText {
			get { return showEmptyTabText; }
			set {
				showEmptyTabText = value;
				UpdateEmptyTabText();
			}
		}
		/// <summary>
		/// RetrieveFields rebuilds the rows, so visibility is checked again after every rebuild.
		/// </summary>
		public override void RetrieveFields() {
			base.RetrieveFields();
			UpdateEmptyTabText();
		}
		void UpdateEmptyTabText() {
			// For example, ShowEmptyTabText true with three rows hides both labels, and true with
			// zero rows shows them.
			bool visible = showEmptyTabText && Rows.Count == 0;
			emptyTabLabel.Visible = visible;
			emptyTabLinkLabel.Visible = visible;
		}
	}
}
