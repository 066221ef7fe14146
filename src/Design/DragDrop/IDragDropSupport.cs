/*
 * Contract for a drag-and-drop target that receives the Windows Forms enter, over, drop, leave and
 * feedback events.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.DragDrop
{
	interface IDragDropSupport
	{
		void OnDragEnter(DragEventArgs e);
		void OnDragOver(DragEventArgs e);
		void OnDragDrop(DragEventArgs e);
		void OnDragLeave(EventArgs e);
		void OnGiveFeedback(GiveFeedbackEventArgs e);
	}
}
