/*
 * Pairs a non-null value with a non-empty display text. The text is what ToString shows, and
 * equality goes by the underlying value.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using System;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraReports.Design.ParameterEditor {
    class EditItem<T> {
        public T Value { get; private set; }
        public string DisplayText { get; private set; }

        public EditItem(T value, string displayText) {
            if(value == null) throw new ArgumentNullException("value");
            if(string.IsNullOrEmpty(displayText)) throw new ArgumentException("displayText");
            this.Value = (T)value;
            this.DisplayText = displayText;
        }
        public override string ToString() {
            return this.DisplayText;
        }
        /// <summary>
        /// Compares against Value, so item.Equals(rawValue) holds. For two items a and b this
        /// traces to b.Equals(a.Value), then Equals(a.Value, b.Value), so items with equal values
        /// are equal.
        /// </summary>
        public override bool Equals(object obj) {
            return object.Equals(obj, this.Value);
        }
        public override int GetHashCode() {
            return this.Value.GetHashCode();
        }
    }
}
