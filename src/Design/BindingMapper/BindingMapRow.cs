/*
 * A row of the binding map: a bound control, or one of its bindings under it. A binding row holds
 * the binding it started with and, with a data pair, is a field name of that data; Apply hands a
 * binding that differs from the first one to the row's apply action.
 */
using System;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;

namespace DevExpress.XtraReports.Design.BindingMapper {
	class BindingMapRow : DesignBindingMapInfo {
		readonly DesignBinding original;
		readonly Action<DesignBinding> apply;
		public BindingMapRow(int id, int parentID, string name, DesignBinding binding, DataPair data, Action<DesignBinding> apply) {
			ID = id;
			ParentID = parentID;
			Name = name;
			DesignBinding = original = binding;
			Data = data;
			this.apply = apply;
		}
		public int ID { get; }
		public int ParentID { get; }
		public string Name { get; }
		public DataPair Data { get; }
		public bool IsBinding { get { return apply != null; } }
		public void Apply() {
			if(apply != null && !Equals(DesignBinding, original))
				apply(DesignBinding);
		}
		public override string ToString() {
			return IsBinding ? Name + ": " + DesignBinding?.DataMember : Name;
		}
	}
}
