/*
 * Stand-in for the data layer's design-time binding: equal when source and member are, and the
 * member as a field name relative to a list and as its text.
 */
namespace DevExpress.Data.Browsing.Design {
	public partial class DesignBinding {
		public string GetFieldName(string listPath) {
			string dataMember = DataMember ?? string.Empty;
			if(!string.IsNullOrEmpty(listPath) && dataMember.StartsWith(listPath + "."))
				return dataMember.Substring(listPath.Length + 1);
			return dataMember;
		}
		public override bool Equals(object obj) {
			DesignBinding other = obj as DesignBinding;
			return other != null && Equals(other.DataSource, DataSource) && (other.DataMember ?? string.Empty) == (DataMember ?? string.Empty);
		}
		public override int GetHashCode() {
			return (DataSource?.GetHashCode() ?? 0) ^ (DataMember ?? string.Empty).GetHashCode();
		}
		public override string ToString() {
			return string.IsNullOrEmpty(DataMember) ? "(none)" : DataMember;
		}
	}
}
