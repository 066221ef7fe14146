/*
 * Stand-in for the expression editor's field-name conversion: each bracketed name is replaced by
 * the matching field of the edited data, by display name one way and real name the other; an
 * unclosed bracket is an error.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Browsing;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class PropertyValueProvider : IPropertyValueProvider {
		readonly DataPair dataPair;
		public PropertyValueProvider(DataPair dataPair) {
			this.dataPair = dataPair;
		}
		public string GetRealPropertyValue(string displayValue) {
			return Replace(displayValue, p => p.DisplayName, p => p.Name);
		}
		public string GetDisplayPropertyValue(string realValue) {
			return Replace(realValue, p => p.Name, p => p.DisplayName);
		}
		string Replace(string text, Func<PropertyDescriptor, string> from, Func<PropertyDescriptor, string> to) {
			if(string.IsNullOrEmpty(text))
				return text;
			PropertyDescriptorCollection properties = dataPair?.Source == null ? PropertyDescriptorCollection.Empty
				: DataContext.GetListItemProperties(dataPair.Source, dataPair.Member);
			var result = new StringBuilder();
			int i = 0;
			while(i < text.Length) {
				int open = text.IndexOf('[', i);
				if(open < 0) {
					result.Append(text, i, text.Length - i);
					break;
				}
				int close = text.IndexOf(']', open);
				if(close < 0)
					throw new FormatException("Unclosed field name at " + open);
				result.Append(text, i, open - i + 1);
				string name = text.Substring(open + 1, close - open - 1);
				foreach(PropertyDescriptor property in properties)
					if(from(property) == name) {
						name = to(property);
						break;
					}
				result.Append(name).Append(']');
				i = close + 1;
			}
			return result.ToString();
		}
	}
}
