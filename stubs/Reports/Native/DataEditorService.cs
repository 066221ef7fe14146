/*
 * Stand-in for the reporting engine's choice of a value editor for a parameter type: a check
 * editor for booleans, a text editor for the others, or one named by the report's extensions.
 */
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Native {
	public static partial class DataEditorService {
		public static RepositoryItem GetRepositoryItem(Type type, Parameter parameter, IExtensionsProvider extensionsProvider) {
			if(extensionsProvider == null || parameter == null)
				return null;
			if(extensionsProvider.Extensions.TryGetValue(type.FullName, out string editorTypeName)) {
				Type editorType = Type.GetType(editorTypeName, false);
				if(editorType != null && typeof(RepositoryItem).IsAssignableFrom(editorType))
					return (RepositoryItem)Activator.CreateInstance(editorType);
			}
			return null;
		}
		public static RepositoryItem GetRepositoryItem(Type type, bool allowNull, IServiceProvider serviceProvider) {
			if(type == typeof(bool))
				return new RepositoryItemCheckEdit();
			return new RepositoryItemTextEdit { NullText = allowNull ? string.Empty : null, EditValueType = type };
		}
		public static RepositoryItem GetMultiValueRepositoryItem(Type type, bool allowNull, IServiceProvider serviceProvider) {
			return new RepositoryItemTextEdit { NullText = allowNull ? string.Empty : null };
		}
	}
}
