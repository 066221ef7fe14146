/*
 * The designer's undo engine: every closed designer transaction becomes one undo unit. Undo
 * reverts the last unit and moves it to the redo list; redo applies it again. A new unit clears
 * the redo list; each change refreshes the designer's command status. The engine records changes
 * through the host's component serialization service, which it adds to the host when the host
 * has none. A transaction without a description gives a unit with an empty name; a change is
 * recorded for a member of a component, not for a whole component or an object that is none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design {
	public class ReportUndoEngine : UndoEngine {
		readonly Stack<UndoUnit> undoUnits = new Stack<UndoUnit>();
		readonly Stack<UndoUnit> redoUnits = new Stack<UndoUnit>();
		public ReportUndoEngine(IDesignerHost host) : base(AddSerializationService(host)) { }
		static IServiceProvider AddSerializationService(IDesignerHost host) {
			if(host.GetService(typeof(ComponentSerializationService)) == null)
				host.AddService(typeof(ComponentSerializationService), new ReportSerializationService());
			return host;
		}
		public bool CanUndo { get { return undoUnits.Count > 0; } }
		public bool CanRedo { get { return redoUnits.Count > 0; } }
		protected override UndoUnit CreateUndoUnit(string name, bool primary) {
			return new ReportUndoUnit(this, name ?? string.Empty);
		}
		protected override void AddUndoUnit(UndoUnit unit) {
			undoUnits.Push(unit);
			redoUnits.Clear();
			UpdateCommandStatus();
		}
		void UpdateCommandStatus() {
			(GetService(typeof(MenuCommandHandler)) as MenuCommandHandler)?.UpdateCommandStatus();
		}
		public void Undo() {
			if(!CanUndo)
				return;
			UndoUnit unit = undoUnits.Pop();
			unit.Undo();
			redoUnits.Push(unit);
			UpdateCommandStatus();
		}
		public void Redo() {
			if(!CanRedo)
				return;
			UndoUnit unit = redoUnits.Pop();
			unit.Undo();
			undoUnits.Push(unit);
			UpdateCommandStatus();
		}

		class ReportUndoUnit : UndoUnit {
			public ReportUndoUnit(UndoEngine engine, string name) : base(engine, name) { }
			public override void ComponentChanging(ComponentChangingEventArgs e) {
				if(e.Component is IComponent && e.Member != null)
					base.ComponentChanging(e);
			}
			public override void ComponentChanged(ComponentChangedEventArgs e) {
				if(e.Component is IComponent && e.Member != null)
					base.ComponentChanged(e);
			}
		}
	}
}
