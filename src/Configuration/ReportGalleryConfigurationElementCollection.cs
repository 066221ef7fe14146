/*
 * A configuration collection of directory elements, read from child entries named "directory" and
 * keyed by each element's path. An integer indexer returns elements by position.
 */
using System.Configuration;

namespace DevExpress.XtraReports.Configuration {
    [ConfigurationCollection(typeof(DirectoryElement), AddItemName = "directory")]
    public class ReportGalleryConfigurationElementCollection : ConfigurationElementCollection {
        protected override ConfigurationElement CreateNewElement() {
            return new DirectoryElement();
        }

        protected override object GetElementKey(ConfigurationElement element) {
            // The cast relies on every element having been created by CreateNewElement.
            return ((DirectoryElement)element).Path;
        }

        public DirectoryElement this[int index] {
            get {
                return (DirectoryElement)BaseGet(index);
            }
        }
    }
}
