/*
 * Dialog that edits a report's translations: a copy of its localization items, shown one language
 * at a time as rows of component, property and translated value. Apply raises ApplyClick, and
 * GetLocalizationItems returns the edited copy of every language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Localization {
	/// <summary>
	/// Edits copies of a report's localization items: Initialize clones each one into items, and
	/// grid edits change only those copies, which GetLocalizationItems returns. The language box
	/// lists each culture found in the items except Default, plus the language asked for. Changing
	/// the language refills the grid with that culture's items, and each row is tagged with its
	/// item so that an edited Value cell writes straight back to it. Apply raises ApplyClick; OK
	/// and Cancel only close with their DialogResult.
	/// </summary>
	public class LocalizationEditorForm : Form {
		/// <summary>
		/// Left out of the culture list built from the items; it appears only if passed to
		/// Initialize as the language.
		/// </summary>
		const string DefaultCulture = "Default";
		readonly ComboBox languageBox = new ComboBox() { Name = "languageBox", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
		readonly DataGridView grid = new DataGridView() { Name = "grid", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
		readonly List<LocalizationItem> items = new List<LocalizationItem>();
		public event EventHandler ApplyClick;
		public LocalizationEditorForm() {
			Text = "Localization Editor";
			ClientSize = new Size(520, 380);
			StartPosition = FormStartPosition.CenterParent;
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			Button applyButton = new Button() { Name = "applyButton", Text = "Apply" };
			applyButton.Click += (s, e) => ApplyClick?.Invoke(this, EventArgs.Empty);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { applyButton, cancelButton, okButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			grid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Component", HeaderText = "Component", ReadOnly = true });
			grid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Property", HeaderText = "Property", ReadOnly = true });
			grid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Value", HeaderText = "Value" });
			grid.CellValueChanged += OnCellValueChanged;
			languageBox.SelectedIndexChanged += (s, e) => FillGrid();
			Controls.Add(grid);
			Controls.Add(languageBox);
			Controls.Add(buttons);
		}
		public string SelectedLanguage { get { return languageBox.SelectedItem as string; } }
		public void Initialize(XtraReport report, string language) {
			items.Clear();
			foreach(LocalizationItem item in report.LocalizationItems)
				items.Add(new LocalizationItem(item.Component, item.Culture, item.PropertyName, item.Value));
			languageBox.Items.Clear();
			foreach(string culture in items.Select(item => item.Culture).Where(culture => culture != DefaultCulture).Distinct())
				languageBox.Items.Add(culture);
			// A requested language with no items yet is still listed, and its grid is then empty.
			if(!string.IsNullOrEmpty(language) && !languageBox.Items.Contains(language))
				languageBox.Items.Add(language);
			// If the language is null or not listed, nothing is selected and the first culture is
			// taken; with cultures "de" and "fr" and no language, "de" is shown.
			languageBox.SelectedItem = language;
			if(languageBox.SelectedIndex < 0 && languageBox.Items.Count > 0)
				languageBox.SelectedIndex = 0;
			FillGrid();
		}
		public IEnumerable<LocalizationItem> GetLocalizationItems() {
			// The array is new, but it holds the same item objects, so edits made after this call
			// still reach them.
			return items.ToArray();
		}
		void FillGrid() {
			grid.Rows.Clear();
			foreach(LocalizationItem item in items.Where(item => item.Culture == SelectedLanguage)) {
				int index = grid.Rows.Add(GetComponentName(item.Component), item.PropertyName, item.Value);
				// The tag lets OnCellValueChanged find the item behind a row without searching.
				grid.Rows[index].Tag = item;
			}
		}
		static string GetComponentName(object component) {
			XRControl control = component as XRControl;
			if(control != null)
				return control.Name;
			IComponent sited = component as IComponent;
			// Named by control name, then site name, then the object's string form, which is empty
			// for null.
			return sited != null && sited.Site != null ? sited.Site.Name : Convert.ToString(component);
		}
		void OnCellValueChanged(object sender, DataGridViewCellEventArgs e) {
			// Header cells report row index -1, and only the Value column holds editable data.
			if(e.RowIndex < 0 || grid.Columns[e.ColumnIndex].Name != "Value")
				return;
			LocalizationItem item = grid.Rows[e.RowIndex].Tag as LocalizationItem;
			if(item != null)
				item.Value = Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
		}
	}
}
