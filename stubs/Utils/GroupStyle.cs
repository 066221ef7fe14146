/*
 * Stand-in for the utilities' group box styles.
 */
namespace DevExpress.Utils {
	public enum GroupStyle {
		Default,
		Light,
		Title,
		Card
	}
}
