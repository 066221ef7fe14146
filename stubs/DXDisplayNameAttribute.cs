/*
 * Stand-in for the utilities' localizable display name: a readable text built from the resource
 * key (its last dotted segment).
 */
using System;
using System.ComponentModel;

namespace DevExpress {
	[AttributeUsage(AttributeTargets.All)]
	public partial class DXDisplayNameAttribute : DisplayNameAttribute {
		public DXDisplayNameAttribute(Type resourceFinder, string resourceName) : base(MakeText(resourceName)) {
		}
		public DXDisplayNameAttribute(Type resourceFinder, string resourceFile, string resourceName) : base(MakeText(resourceName)) {
		}
		static string MakeText(string key) {
			if(string.IsNullOrEmpty(key))
				return key;
			int i = key.LastIndexOf('.');
			return i < 0 ? key : key.Substring(i + 1);
		}
	}
}
