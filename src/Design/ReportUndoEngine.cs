/*
 * The designer's undo engine: every closed designer transaction becomes one undo unit. Undo
 * reverts the last unit and moves it to the redo list; redo applies it again. A new unit clears
 * the redo list; each change refreshes the designer's command status. The engine records changes
 * through the host's component serialization service, which it adds to the host when the host
 * has none. A transaction without a description gives a unit with an empty name; a change of
 * an object that is no component, or of another component than the report without a member, is
 * not recorded. A change of the whole report (as when a wizard rebuilds it) is recorded as the
 * container's components, the items of the collections of the report and of the components in
 * them, and the report's properties; putting it back is announced as a change of the whole report,
 * so the views refill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Linq;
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
				MemberDescriptor member = e.Member ?? WholeRoot(e.Component);
				if(e.Component is IComponent && member != null)
					base.ComponentChanging(new ComponentChangingEventArgs(e.Component, member));
			}
			public override void ComponentChanged(ComponentChangedEventArgs e) {
				MemberDescriptor member = e.Member ?? WholeRoot(e.Component);
				if(e.Component is IComponent && member != null)
					base.ComponentChanged(new ComponentChangedEventArgs(e.Component, member, e.OldValue, e.NewValue));
			}
			MemberDescriptor WholeRoot(object component) {
				return component == ((IDesignerHost)GetService(typeof(IDesignerHost))).RootComponent ? WholeComponent.Instance : null;
			}
		}
		class WholeComponent : PropertyDescriptor {
			public static readonly WholeComponent Instance = new WholeComponent();
			WholeComponent() : base("(Component)", null) { }
			public override Type ComponentType { get { return typeof(IComponent); } }
			public override Type PropertyType { get { return typeof(object); } }
			public override bool IsReadOnly { get { return false; } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return true; }
			public override object GetValue(object component) {
				IContainer container = ((IComponent)component).Site.Container;
				State state = new State();
				foreach(IComponent item in container.Components)
					state.Sited.Add(new KeyValuePair<IComponent, string>(item, item.Site.Name));
				foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(component))
					if(!property.IsReadOnly)
						state.Values.Add(new KeyValuePair<PropertyDescriptor, object>(property, property.GetValue(component)));
				AddLists(state, component);
				return state;
			}
			static void AddLists(State state, object owner) {
				foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(owner)) {
					IList list = property.IsReadOnly ? property.GetValue(owner) as IList : null;
					if(list == null || list.IsReadOnly || state.Lists.Exists(pair => pair.Key == list))
						continue;
					state.Lists.Add(new KeyValuePair<IList, object[]>(list, list.Cast<object>().ToArray()));
					foreach(object item in list)
						if(item is IComponent)
							AddLists(state, item);
				}
			}
			public override void SetValue(object component, object value) {
				State state = (State)value;
				IContainer container = ((IComponent)component).Site.Container;
				foreach(IComponent item in container.Components.Cast<IComponent>().ToArray())
					if(!state.Sited.Exists(pair => pair.Key == item))
						container.Remove(item);
				foreach(KeyValuePair<IComponent, string> pair in state.Sited)
					if(pair.Key.Site == null)
						container.Add(pair.Key, pair.Value);
				foreach(KeyValuePair<IList, object[]> pair in state.Lists) {
					pair.Key.Clear();
					foreach(object item in pair.Value)
						pair.Key.Add(item);
				}
				foreach(KeyValuePair<PropertyDescriptor, object> pair in state.Values)
					if(!Equals(pair.Key.GetValue(component), pair.Value))
						pair.Key.SetValue(component, pair.Value);
				(((IComponent)component).Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService)?.OnComponentChanged(component, null, null, null);
			}
			class State {
				public readonly List<KeyValuePair<IComponent, string>> Sited = new List<KeyValuePair<IComponent, string>>();
				public readonly List<KeyValuePair<IList, object[]>> Lists = new List<KeyValuePair<IList, object[]>>();
				public readonly List<KeyValuePair<PropertyDescriptor, object>> Values = new List<KeyValuePair<PropertyDescriptor, object>>();
			}
		}
	}
}
