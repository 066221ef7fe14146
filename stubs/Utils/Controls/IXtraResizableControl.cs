/*
 * Stand-in for the UI suite's control that tells a layout its size limits and when they change.
 */
using System;
using System.Drawing;

namespace DevExpress.Utils.Controls {
	public interface IXtraResizableControl {
		Size MinSize { get; }
		Size MaxSize { get; }
		bool IsCaptionVisible { get; }
		event EventHandler Changed;
	}
}
