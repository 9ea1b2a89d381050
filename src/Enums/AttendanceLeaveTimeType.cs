/*
 * Day, being 0, is a new record's default; Hour is the other value.
 */
namespace Zalvotia.Ics.Attendance.Enums;

/// <summary>请假时间类型</summary>
public enum AttendanceLeaveTimeType
{
    Day,
    Hour
}
