/*
 * Stand-in for the UI suite's picture editor settings: how its image zooms and scrolls, its
 * context buttons and the zoom percent.
 */
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemPictureEdit : RepositoryItem {
		readonly ContextItemCollection contextButtons = new ContextItemCollection();
		readonly ContextItemCollectionOptions contextButtonOptions = new ContextItemCollectionOptions();
		double zoomPercent = 100;
		public bool AllowScrollViaMouseDrag { get; set; }
		public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
		public ZoomingOperationMode ZoomingOperationMode { get; set; }
		public bool ShowMenu { get; set; } = true;
		public ContextItemCollection ContextButtons { get { return contextButtons; } }
		public ContextItemCollectionOptions ContextButtonOptions { get { return contextButtonOptions; } }
		public event ContextButtonValueChangedEventHandler ContextButtonValueChanged;
		public double ZoomPercent {
			get { return zoomPercent; }
			set {
				value = Math.Max(1, value);
				if(zoomPercent == value)
					return;
				zoomPercent = value;
				ZoomPercentChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		internal event EventHandler ZoomPercentChanged;
		internal void RaiseContextButtonValueChanged(ContextItem item, object value) {
			ContextButtonValueChanged?.Invoke(this, new ContextButtonValueEventArgs(item, value));
		}
	}
}
