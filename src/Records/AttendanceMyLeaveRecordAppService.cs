/*
 * Reuses every leave method but checks only Attendance.My.LeaveRecord and limits the query to
 * records whose EmployeeId is the signed-in user. As a result, get, list, update and delete reach
 * only the caller's own records.
 */
using Zalvotia.Ics.Attendance.Permissions;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Users;

namespace Zalvotia.Ics.Attendance.Records;

/// <summary>The signed-in user's own leave records, behind Attendance.My.LeaveRecord alone.</summary>
public class AttendanceMyLeaveRecordAppService(
    IRepository<AttendanceLeave, Guid> repository,
    ICurrentUser currentUser,
    IPermissionChecker permissionChecker)
    : AttendanceLeaveAppService(repository, currentUser, permissionChecker), IAttendanceMyLeaveRecordAppService
{
    /// <summary>
    /// The child name is ignored, so create, update and delete need nothing more.
    /// </summary>
    protected override Task CheckPolicyAsync(string? childName = null) => CheckGrantedAsync(AttendancePermissions.My.LeaveRecord);

    protected override async Task<IQueryable<AttendanceLeave>> CreateQueryAsync() =>
        (await base.CreateQueryAsync()).Where(x => x.EmployeeId == CurrentUser.Id);
}
