/*
 * Converter of a label summary's function in the label's smart tag.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class SummaryFuncConverter : EnumConverter {
		public SummaryFuncConverter() : base(typeof(SummaryFunc)) {
		}
	}
}
