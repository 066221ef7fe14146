/*
 * Supplies property grid icons keyed by string.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Design;
namespace DevExpress.XtraReports.UserDesigner {
	public interface IPropertyGridIconsProvider {
		Dictionary<string, IconImage> Icons { get; }
	}
}
