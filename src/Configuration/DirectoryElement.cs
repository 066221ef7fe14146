/*
 * A configuration element carrying one required directory path, which also serves as the element's
 * key in its collection.
 */
using System.Configuration;

namespace DevExpress.XtraReports.Configuration {
    public class DirectoryElement : ConfigurationElement {
        [ConfigurationProperty("path", DefaultValue = "", IsKey = true, IsRequired = true)]
        public string Path {
            get { return (string)this["path"]; }
            set {
                this["path"] = value;
            }
        }
    }
}
