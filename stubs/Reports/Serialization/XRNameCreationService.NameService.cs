/*
 * Stand-in for the reporting engine's naming of new components as the designer host's name
 * service: a new name for a type in a container, and the check that a name is an identifier.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Linq;

namespace DevExpress.XtraReports.Serialization {
	public partial class XRNameCreationService : INameCreationService {
		public string CreateName(IContainer container, Type dataType) {
			return CreateNameByType(container.Components, dataType);
		}
		public bool IsValidName(string name) {
			return !string.IsNullOrEmpty(name) && (char.IsLetter(name[0]) || name[0] == '_') && name.All(c => char.IsLetterOrDigit(c) || c == '_');
		}
		public void ValidateName(string name) {
			if(!IsValidName(name))
				throw new ArgumentException(string.Format("'{0}' is not a valid name.", name));
		}
	}
}
