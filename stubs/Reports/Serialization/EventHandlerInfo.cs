/*
 * Stand-in for the reporting engine's record of an event handler: the event and the name of the
 * method that handles it.
 */
namespace DevExpress.XtraReports.Serialization {
	public partial class EventHandlerInfo {
		public string EventName { get; set; }
		public string MethodName { get; set; }
	}
}
