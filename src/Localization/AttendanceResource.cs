namespace Zalvotia.Ics.Attendance.Localization;

/// <summary>The localization resource that the attendance texts belong to.</summary>
public class AttendanceResource
{
}
