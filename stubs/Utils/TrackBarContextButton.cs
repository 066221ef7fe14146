/*
 * Stand-in for the UI suite's context button shown as a track bar, whose value the user drags.
 */
using System;

namespace DevExpress.Utils {
	public partial class TrackBarContextButton : ContextItem {
		int value;
		public bool AllowUseMiddleValue { get; set; }
		public bool ShowZoomButtons { get; set; } = true;
		public int Value {
			get { return value; }
			set {
				if(this.value == value)
					return;
				this.value = value;
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		internal event EventHandler ValueChanged;
	}
}
