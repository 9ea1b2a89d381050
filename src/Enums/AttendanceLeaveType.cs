/*
 * Personal, being 0, is what a record holds when no type is given.
 */
namespace Zalvotia.Ics.Attendance.Enums;

/// <summary>请假类型</summary>
public enum AttendanceLeaveType
{
    Personal,
    Sick,
    Annual
}
