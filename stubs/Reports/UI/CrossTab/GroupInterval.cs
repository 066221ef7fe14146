/*
 * Stand-in for the reporting engine's intervals a cross-tab group field groups its values by.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum GroupInterval {
		Default,
		Date,
		DateDay,
		DateDayOfWeek,
		DateDayOfYear,
		DateWeekOfMonth,
		DateWeekOfYear,
		DateMonth,
		DateQuarter,
		DateYear,
		YearAge,
		MonthAge,
		WeekAge,
		DayAge,
		Alphabetical,
		Numeric,
		Hour,
		Minute,
		Second,
		DateMonthYear,
		DateQuarterYear,
		DateHour,
		DateHourMinute,
		DateHourMinuteSecond
	}
}
