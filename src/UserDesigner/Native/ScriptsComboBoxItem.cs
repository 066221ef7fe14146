/*
 * Represents a script event as a combo-box entry, optionally followed by a suffix supplied by the
 * scripts object. Equality, hashing and ordering all go by EventName only, so two items for the
 * same event match even if only one has a suffix.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class ScriptsComboBoxItem : IComparable {
        string defaultSuffix = null;
        public static ScriptsComboBoxItem Create(XRScriptsBase scripts, string eventName) {
            ScriptsComboBoxItem item = new ScriptsComboBoxItem();
            item.EventName = eventName;
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            // The suffix is fetched only when neither the UI culture nor its parent is English.
            // For example, en-US has parent en and gets no suffix, while de-DE gets one.
            if (ci.IetfLanguageTag != "en" && (ci.Parent == null || ci.Parent.IetfLanguageTag != "en"))
                item.DefaultSuffix = scripts.GetDefaultSuffix(eventName);
            return item;
        }
        public string EventName { get; set; }
        public string DefaultSuffix { get { return defaultSuffix; } set { defaultSuffix = value; } }
        public override string ToString() {
            if(!String.IsNullOrEmpty(DefaultSuffix))
                return string.Format("{0}   ({1})", EventName, DefaultSuffix);
            return EventName;
        }
        public override bool Equals(object obj) {
            return CompareTo(obj) == 0;
        }
        public override int GetHashCode() {
            if(EventName != null)
                return EventName.GetHashCode();
            return 0;
        }
        #region IComparable Members
        public int CompareTo(object obj) {
            ScriptsComboBoxItem item = obj as ScriptsComboBoxItem;
            // Null or any non-item object compares as -1, so Equals is false for it.
            if (item == null)
                return -1;
            return Comparer.Default.Compare(EventName, item.EventName);
        }
        #endregion
    }
}
