/*
 * Stand-in for the UI suite's design-time service that holds the look and feel of the designer.
 */
namespace DevExpress.LookAndFeel.DesignService {
	public interface ILookAndFeelService {
		UserLookAndFeel LookAndFeel { get; }
	}
}
