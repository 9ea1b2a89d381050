/*
 * Mapperly generates the bodies at build time, and RequiredMappingStrategy.Source makes it report
 * any source member left unmapped. The ApplyTo overloads write onto an existing record instead of
 * creating one.
 */
using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.Attendance.Records.Dtos;

namespace Zalvotia.Ics.Attendance.Records;

/// <summary>Maps leave records to their DTO and the inputs onto the records.</summary>
[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Source)]
public static partial class AttendanceLeaveMapper
{
    public static partial AttendanceLeaveDto ToDto(this AttendanceLeave leave);

    public static partial void ApplyTo(this CreateAttendanceLeaveDto input, AttendanceLeave leave);

    public static partial void ApplyTo(this UpdateAttendanceLeaveDto input, AttendanceLeave leave);

    public static partial void ApplyTo(this ResetAttendanceLeaveDto input, AttendanceLeave leave);
}
