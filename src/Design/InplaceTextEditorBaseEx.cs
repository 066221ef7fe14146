/*
 * Adds data-field support on top of the base in-place editor. Dropping a single field inserts it
 * as bracketed text, and the selection follows the pointer during the drag. Bindings and
 * properties are changed inside designer transactions, bracketed by component change notifications
 * so they can be undone. Event handlers are attached in InitTextControl and must be detached in
 * Close. The change service is cached at construction for later commits.
 */
namespace DevExpress.XtraReports.Design {
	using DevExpress.Data;
	using System;
	using System.Windows.Forms;
	using DevExpress.Data.Browsing;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using System.ComponentModel.Design;
	using DevExpress.XtraReports.Expressions.Native;
	using DevExpress.XtraReports.Native.Parameters;
	using DevExpress.XtraReports.Design.Commands;
	using DevExpress.XtraReports.Native;
	using System.ComponentModel;
	using DevExpress.XtraPrinting.Native;

	public abstract class InplaceTextEditorBaseEx : InplaceTextEditorBase {
		/// <summary>
		/// Reports true whenever DataInfo[] is present, even if the cast gives null.
		/// </summary>
		static bool TryGetDragData(IDataObject dataObject, out DataInfo[] data) {
			if(dataObject.GetDataPresent(typeof(DataInfo[]))) {
				data = dataObject.GetData(typeof(DataInfo[])) as DataInfo[];
				return true;
			}
			data = null;
			return false;
		}
		protected DevExpress.XtraReports.UI.XRFieldEmbeddableControl XRControl { get { return (XRFieldEmbeddableControl)base.XRControl; } }
		protected bool HasEmbeddedFields { get { return EmbeddedFieldsHelper.HasEmbeddedFieldNames(XRControl); } }
		protected IComponentChangeService ComponentChangeService { get; private set; } 
		protected InplaceTextEditorBaseEx(IDesignerHost designerHost, XRFieldEmbeddableControl control, string text, bool selectAll)
			: base(designerHost, control, text, selectAll) {
			this.ComponentChangeService = designerHost.GetService<IComponentChangeService>();
		}

		/// <summary>
		/// Returns the first mail-merge field that overlaps the selection or touches its start. For
		/// example, with the cursor at 5 (length 0) and a field from 3 to 8, the second test
		/// matches.
		/// </summary>
		internal MailMergeFieldInfo GetCurrentMailMergeFieldInfo() {
			int selStart = SelectionStart;
			int selEnd = selStart + SelectionLength;
			MailMergeFieldInfoCollection fields = GetMailMergeFieldInfoCollection();
			foreach(MailMergeFieldInfo field in fields) {
				if((field.StartPosition < selStart && field.EndPosition > selEnd) ||
					   (field.EndPosition >= selStart && field.StartPosition <= selStart) ||
					   (field.StartPosition >= selStart && field.EndPosition <= selEnd) ||
					   (field.StartPosition < selEnd && field.EndPosition > selEnd)) {
					return field;
				}
			}
			return null;
		}
		
		internal virtual MailMergeFieldInfoCollection GetMailMergeFieldInfoCollection() {
			return PlainTextMailMergeFieldInfosCalculator.Instance.CalcMailMergeFieldInfos(Text);
		}

		protected override void InitTextControl(bool selectAll) {
			base.InitTextControl(selectAll);
			Control.AllowDrop = true;
			this.Control.DragEnter += new DragEventHandler(OnDragEnter);
			this.Control.DragOver += new DragEventHandler(OnDragOver);
			this.Control.DragDrop += new DragEventHandler(OnDragDrop);
			this.Control.TextChanged += new EventHandler(OnTextChanged);
		}
		/// <summary>
		/// Only a drag that carries exactly one data item is accepted. Focus is taken so the drop
		/// target shows its caret.
		/// </summary>
		void OnDragEnter(object sender, DragEventArgs e) {
			DataInfo[] data;
			if(TryGetDragData(e.Data, out data) && data.Length == 1)
				e.Effect = DragDropEffects.Copy;
			if(!Control.Focused)
				Control.Focus();
		}
		void OnDragOver(object sender, DragEventArgs e) {
			DataInfo[] data;
			if(TryGetDragData(e.Data, out data) && data.Length == 1) {
				e.Effect = DragDropEffects.Copy;
				// Moves the caret or selection to the character under the pointer, so the user
				// sees where the field will land.
				SetSelection(Control.Text, GetCharIndexFromPoint(new Point(e.X, e.Y)));
			}
		}
		/// <summary>
		/// EmbeddedFieldsHelper turns the character index into a selection start and length.
		/// </summary>
		void SetSelection(string text, int charIndex) {
			int selStart, selLength;
			EmbeddedFieldsHelper.GetSelectionProperties(text, charIndex, out selStart, out selLength);
			SetSelection(selStart, selLength);
		}
		protected virtual void OnDragDrop(object sender, DragEventArgs e) {
			DataInfo[] data;
			if(TryGetDragData(e.Data, out data) && data.Length == 1) {
				// Parameters get their full name so the inserted text refers to the parameter
				// rather than a data column.
				object filterDataSource = ((DataPair)data[0]).Source;
				string filterColumnDisplayName = XRControl.Report.GetFieldDisplayName(((DataPair)data[0]).Member);
				if(filterDataSource is ParametersDataSource) {
					filterColumnDisplayName = ParametersReplacer.GetParameterFullName(filterColumnDisplayName);
				}
				string columnInfo = MailMergeFieldInfo.WrapColumnInfoInBrackets(filterColumnDisplayName, string.Empty).ToString();
				// The selection is recomputed at the drop point, and the bracketed name then
				// replaces it.
				SetSelection(Control.Text, GetCharIndexFromPoint(new Point(e.X, e.Y)));
				SelectedText = columnInfo;
			}
		}
		/// <summary>
		/// Detaches the handlers that InitTextControl attached before the base closes the control.
		/// </summary>
		public override void Close(bool commit) {
			this.Control.DragEnter -= new DragEventHandler(OnDragEnter);
			this.Control.DragOver -= new DragEventHandler(OnDragOver);
			this.Control.DragDrop -= new DragEventHandler(OnDragDrop);
			this.Control.TextChanged -= new EventHandler(OnTextChanged);
			base.Close(commit);
		}
		/// <summary>
		/// An expression binding is shown with display names; otherwise the control's display text
		/// is shown.
		/// </summary>
		protected override void InitTextControlText() {
			XtraReports.UI.ExpressionBinding expressionBinding = XRControl.ExpressionBindings["BeforePrint", "Text"];
			if(expressionBinding != null)
				Control.Text = DevExpress.XtraReports.Expressions.Native.ReportExpressionEditorDescriptor.ToDisplayNamesSafe(XRControl.Report, expressionBinding.Expression);
			else Control.Text = XRControl.GetDisplayPropertyWithDisplayColumnNames();
		}
		/// <summary>
		/// Each call opens its own designer transaction, which becomes one undo step.
		/// </summary>
		protected void PerformInTransaction(string description, Action action) {
			new TransactionHelper(DesignerHost).PerformInTransaction(description, action);
		}
		/// <summary>
		/// Removes the Text expression binding and the Text data binding, each in its own
		/// transaction, and only if it exists.
		/// </summary>
		internal void RemoveTextBinding() {
			XtraReports.UI.ExpressionBinding expressionBinding = XRControl.ExpressionBindings["BeforePrint", "Text"];
			if(expressionBinding != null) {
				PerformInTransaction("ExpressionBindings", () => {
					RaiseComponentChanging(ComponentChangeService, XRControl, "ExpressionBindings");
					XRControl.ExpressionBindings.Remove(XRControl.ExpressionBindings["BeforePrint", "Text"]);
					RaiseComponentChanged(ComponentChangeService, XRControl);
				});
			}
			XRBinding dataBinding = XRControl.DataBindings["Text"];
			if(dataBinding != null) {
				PerformInTransaction("DataBindings", () => {
					RaiseComponentChanging(ComponentChangeService, XRControl, "DataBindings");
					XRControl.DataBindings.Remove("Text");
					RaiseComponentChanged(ComponentChangeService, XRControl);
				});
			}
		}
		/// <summary>
		/// Refreshes menu command states, such as Undo and Cut, after each edit.
		/// </summary>
		void OnTextChanged(object sender, EventArgs e) {
			MenuCommandHandler handler = (MenuCommandHandler)DesignerHost.GetService(typeof(MenuCommandHandler));
			handler.UpdateCommandStatus();
		}
		/// <summary>
		/// Converts display names back to real names before setting the property. It does nothing
		/// if the control has no such property.
		/// </summary>
		protected void SetPropertyRealValue(string propertyName, string value) {
			PropertyDescriptor propertyDesc = TypeDescriptor.GetProperties(XRControl)[propertyName];
			if(propertyDesc != null)
				propertyDesc.SetValue(XRControl, ((IDisplayNamePropertyContainer)XRControl).GetRealPropertyValue(value));
		}
	}
}
