/*
 * Stand-in for the UI suite's localizer that reads its texts from a resource manager, by the name
 * of the string id, and asks the localizer it was given for an id the resources lack.
 */
using System.Resources;

namespace DevExpress.Utils.Localization {
	public abstract partial class XtraResXLocalizer<T> : XtraLocalizer<T> where T : struct {
		readonly XtraLocalizer<T> embeddedLocalizer;
		ResourceManager manager;
		protected XtraResXLocalizer(XtraLocalizer<T> embeddedLocalizer) {
			this.embeddedLocalizer = embeddedLocalizer;
		}
		protected abstract ResourceManager CreateResourceManagerCore();
		ResourceManager Manager { get { return manager ?? (manager = CreateResourceManagerCore()); } }
		public override string GetLocalizedString(T id) {
			string text = null;
			try {
				text = Manager.GetString(id.ToString());
			}
			catch(MissingManifestResourceException) {
			}
			return text ?? embeddedLocalizer?.GetLocalizedString(id);
		}
	}
}
