/*
 * Stand-in for the UI-control suite's store of skins: one skin per skin name and product part.
 */
using System.Collections.Generic;

namespace DevExpress.Skins {
	public partial class SkinManager {
		public static readonly SkinManager Default = new SkinManager();
		readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();
		public Skin GetSkin(SkinProductId product, ISkinProvider provider) {
			string key = product + "/" + (provider != null ? provider.SkinName : "Default");
			Skin skin;
			if(!skins.TryGetValue(key, out skin))
				skins.Add(key, skin = new Skin(key));
			return skin;
		}
	}
}
