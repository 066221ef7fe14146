/*
 * Stand-in for the editors library's editor settings that a grid cell uses to edit its value.
 */
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItem : Component {
	}
}
