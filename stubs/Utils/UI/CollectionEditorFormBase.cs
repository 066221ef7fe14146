/*
 * Stand-in for the UI suite's collection editor dialog: the editor's content control above OK and
 * Cancel buttons.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.Utils.UI {
	public partial class CollectionEditorFormBase : Form {
		readonly CollectionEditorContentControl content;
		public CollectionEditorFormBase(IServiceProvider provider, CollectionEditor collectionEditor) {
			Text = "Collection Editor";
			ClientSize = new System.Drawing.Size(600, 400);
			StartPosition = FormStartPosition.CenterParent;
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			content = CreateCollectionEditorContentControl(provider, collectionEditor);
			content.Dock = DockStyle.Fill;
			Controls.Add(content);
			Controls.Add(buttons);
		}
		public object EditValue {
			get { return content.EditValue; }
			set { content.EditValue = value; }
		}
		protected virtual CollectionEditorContentControl CreateCollectionEditorContentControl(IServiceProvider provider, CollectionEditor collectionEditor) {
			return new CollectionEditorContentControl(provider, collectionEditor);
		}
	}
}
