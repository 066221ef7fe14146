/*
 * Stand-in for the rich edit document model's change flags.
 */
using System;

namespace DevExpress.XtraRichEdit.Model {
	[Flags]
	public enum DocumentModelChangeActions {
		None = 0,
		Redraw = 1,
		RaiseContentChanged = 2,
		ResetRuler = 4,
		UpdateRuler = 8
	}
}
