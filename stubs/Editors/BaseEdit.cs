/*
 * Stand-in for the editors' base editor: a control holding an edit value, raising
 * EditValueChanged when it changes, and showing a display text that handlers may customize.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class BaseEdit : BaseControl {
		object editValue;
		RepositoryItem properties;
		public BaseEdit() {
		}
		public BaseEdit(RepositoryItem properties) {
			this.properties = properties;
		}
		public event EventHandler EditValueChanged;
		public event CustomDisplayTextEventHandler CustomDisplayText;
		public virtual string EditorTypeName { get { return "BaseEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItem Properties { get { return properties ?? (properties = CreateRepositoryItemCore()); } }
		protected virtual RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItem();
		}
		string errorText = string.Empty;
		public string ErrorText {
			get { return errorText; }
			set {
				if(errorText == value)
					return;
				errorText = value;
				OnErrorTextChanged();
			}
		}
		/// <summary>
		/// OnErrorTextChanged does nothing in this stub, so a set ErrorText shows no error icon,
		/// unlike the editors' library.
		/// </summary>
		protected virtual void OnErrorTextChanged() {
		}
		public virtual object EditValue {
			get { return editValue; }
			set {
				if(object.Equals(editValue, value))
					return;
				editValue = value;
				OnEditValueChanged();
			}
		}
		protected void SetEditValueCore(object value) {
			editValue = value;
		}
		protected virtual void OnEditValueChanged() {
			UpdateDisplayText();
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}
		protected virtual void UpdateDisplayText() {
		}
		public string DisplayText {
			get {
				var args = new CustomDisplayTextEventArgs(editValue, editValue == null ? string.Empty : Convert.ToString(editValue));
				CustomDisplayText?.Invoke(this, args);
				return args.DisplayText;
			}
		}
	}
}
