/*
 * Stand-in for the look-and-feel design service: the designer's look and feel.
 */
namespace DevExpress.LookAndFeel.DesignService {
	public interface ILookAndFeelService {
		UserLookAndFeel LookAndFeel { get; }
	}
}
