/*
 * Mirrors the leave service's CRUD contract and default-record call over the same DTOs, but
 * declares no reset operation.
 */
using Zalvotia.Ics.Attendance.Records.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Attendance.Records;

public interface IAttendanceMyLeaveRecordAppService :
    ICrudAppService<
        AttendanceLeaveDto,
        Guid,
        AttendanceLeaveGetListInput,
        CreateAttendanceLeaveDto,
        UpdateAttendanceLeaveDto>
{
    Task<AttendanceLeaveDto> GetDefaultAsync();
}
