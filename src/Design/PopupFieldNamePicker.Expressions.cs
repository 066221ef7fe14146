/*
 * Starts the field picker on the first of several data source and member pairs, with the field
 * that a design binding names selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public partial class PopupFieldNamePicker {
		public void Start(Collection<Pair<object, string>> pairs, IServiceProvider provider, DesignBinding designBinding, Control containerControl) {
			Pair<object, string> pair = pairs.Count > 0 ? pairs[0] : new Pair<object, string>(null, string.Empty);
			string baseMember = pair.Second ?? string.Empty;
			string value = designBinding != null && designBinding.DataSource == pair.First ? designBinding.DataMember : null;
			if(value != null && baseMember.Length > 0 && value.StartsWith(baseMember + "."))
				value = value.Substring(baseMember.Length + 1);
			Start(provider, pair.First, baseMember, value, containerControl);
		}
	}
}
