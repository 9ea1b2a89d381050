/*
 * Exposes CRUD over the leave DTOs keyed by Guid, with a call that fetches a default record and a
 * call that resets an existing one.
 */
using Zalvotia.Ics.Attendance.Records.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Attendance.Records;

public interface IAttendanceLeaveAppService :
    ICrudAppService<
        AttendanceLeaveDto,
        Guid,
        AttendanceLeaveGetListInput,
        CreateAttendanceLeaveDto,
        UpdateAttendanceLeaveDto>
{
    Task<AttendanceLeaveDto> GetDefaultAsync();

    Task<AttendanceLeaveDto> ResetAsync(Guid id, ResetAttendanceLeaveDto input);
}
