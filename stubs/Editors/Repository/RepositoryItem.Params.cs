/*
 * Stand-in for the editors' repository item: the settings of an editor, which can create an
 * editor of its kind and copy settings and event handlers from another item.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItem {
		public virtual string EditorTypeName { get { return "BaseEdit"; } }
		public event CancelEventHandler QueryPopUp;
		public bool ReadOnly { get; set; }
		public object NullText { get; set; }
		public virtual BaseEdit CreateEditor() {
			return new BaseEdit((RepositoryItem)MemberwiseClone());
		}
		public virtual void Assign(RepositoryItem item) {
			if(item == null)
				return;
			ReadOnly = item.ReadOnly;
			NullText = item.NullText;
			QueryPopUp += item.QueryPopUp;
		}
		internal bool RaiseQueryPopUp(object sender) {
			var args = new CancelEventArgs();
			QueryPopUp?.Invoke(sender, args);
			return !args.Cancel;
		}
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
	}
}
