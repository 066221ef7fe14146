/*
 * Stand-in for the editors' contract of a control whose height follows its content.
 */
using System;

namespace DevExpress.XtraEditors {
	public partial interface IAutoHeightControl {
		event EventHandler HeightChanged;
	}
}
