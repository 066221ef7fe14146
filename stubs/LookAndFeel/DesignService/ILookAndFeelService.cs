/*
 * Stand-in for the UI-control suite's design-time service that holds the look and feel of a
 * designer.
 */
namespace DevExpress.LookAndFeel.DesignService {
	public interface ILookAndFeelService {
		UserLookAndFeel LookAndFeel { get; }
	}
}
