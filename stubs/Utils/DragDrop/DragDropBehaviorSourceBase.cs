/*
 * Stand-in for the UI suite's drag-and-drop behaviour base of a control: it holds the control it
 * serves and receives the enter, over, drop and leave steps of a drag between controls.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.Utils.DragDrop {
	public abstract partial class DragDropBehaviorSourceBase<T> where T : Control {
		protected DragDropBehaviorSourceBase(T owner) {
			Owner = owner;
		}
		public T Owner { get; }
		protected abstract IntPtr Handle { get; }
		protected abstract bool IsHandleCreated { get; }
		protected virtual bool AllowSystemDrop { get { return true; } }
		public virtual void DragEnter(DragEnterEventArgs e) { }
		public virtual void DragOver(DragOverEventArgs e) { }
		public virtual void DragDrop(DragDropEventArgs e) { }
		public virtual void DragLeave(DragLeaveEventArgs e) { }
	}
}
