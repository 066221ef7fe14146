/*
 * Stand-in for the reporting engine's source of the value editor settings for a value type. With
 * no report extensions registered, the extension lookup finds none; the plain lookups give an
 * item that edits the value as text.
 */
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Native {
	public static partial class DataEditorService {
		public static RepositoryItem GetRepositoryItem(Type type, Parameter parameter, IExtensionsProvider extensionsProvider) {
			return null;
		}
		public static RepositoryItem GetRepositoryItem(Type type, bool allowNull, IServiceProvider provider) {
			return new RepositoryItem();
		}
		public static RepositoryItem GetMultiValueRepositoryItem(Type type, bool allowNull, IServiceProvider provider) {
			return new RepositoryItem();
		}
	}
}
