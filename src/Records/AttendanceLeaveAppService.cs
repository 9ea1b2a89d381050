/*
 * Serves leave records through one permission check and one query. Every public method calls
 * CheckPolicyAsync or CheckGrantedAsync first, and each read or lookup goes through
 * CreateQueryAsync. CheckPolicyAsync and CreateQueryAsync are virtual, so a subclass can swap the
 * permission and narrow which records it can see. Writes copy the input onto the record with
 * ApplyTo, save it, and return ToDto of what the repository gave back.
 */
using System.Linq.Dynamic.Core;
using Zalvotia.Ics.Attendance.Permissions;
using Zalvotia.Ics.Attendance.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Users;

namespace Zalvotia.Ics.Attendance.Records;

/// <summary>Manages every employee's leave records behind the AttendanceLeave permissions.</summary>
public class AttendanceLeaveAppService(
    IRepository<AttendanceLeave, Guid> repository,
    ICurrentUser currentUser,
    IPermissionChecker permissionChecker) : IAttendanceLeaveAppService, ITransientDependency
{
    protected ICurrentUser CurrentUser { get; } = currentUser;

    public async Task<AttendanceLeaveDto> GetAsync(Guid id)
    {
        await CheckPolicyAsync();
        return (await GetEntityAsync(id)).ToDto();
    }

    public async Task<PagedResultDto<AttendanceLeaveDto>> GetListAsync(AttendanceLeaveGetListInput input)
    {
        await CheckPolicyAsync();
        var query = (await CreateQueryAsync())
            .WhereIf(input.EmployeeId.HasValue, x => x.EmployeeId == input.EmployeeId)
            .WhereIf(input.LeaveType.HasValue, x => x.LeaveType == input.LeaveType)
            .WhereIf(input.IsChecked.HasValue, x => x.IsChecked == input.IsChecked)
            .WhereIf(input.FlowState.HasValue, x => x.FlowState == input.FlowState);
        // Sorting is a Dynamic LINQ string such as "LeaveDays desc"; a blank value falls back to
        // newest start first. The total counts the filtered query before paging, so 2 matches with
        // MaxResultCount 1 give TotalCount 2 and one item.
        var items = query.OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? "StartTime desc" : input.Sorting)
            .PageBy(input.SkipCount, input.MaxResultCount).ToList();
        return new PagedResultDto<AttendanceLeaveDto>(query.Count(), items.Select(x => x.ToDto()).ToList());
    }

    public async Task<AttendanceLeaveDto> CreateAsync(CreateAttendanceLeaveDto input)
    {
        await CheckPolicyAsync(AttendancePermissions.AttendanceLeave.Create);
        // The owner comes from the signed-in user; ApplyTo then copies the input's fields onto the
        // new record.
        var leave = new AttendanceLeave { Id = Guid.NewGuid(), EmployeeId = CurrentUser.Id!.Value, EmployeeName = CurrentUser.Name! };
        input.ApplyTo(leave);
        return (await repository.InsertAsync(leave)).ToDto();
    }

    public async Task<AttendanceLeaveDto> UpdateAsync(Guid id, UpdateAttendanceLeaveDto input)
    {
        await CheckPolicyAsync(AttendancePermissions.AttendanceLeave.Update);
        // A missing id, or one outside the current query, throws EntityNotFoundException before
        // anything changes.
        var leave = await GetEntityAsync(id);
        input.ApplyTo(leave);
        return (await repository.UpdateAsync(leave)).ToDto();
    }

    public async Task DeleteAsync(Guid id)
    {
        await CheckPolicyAsync(AttendancePermissions.AttendanceLeave.Delete);
        await repository.DeleteAsync(await GetEntityAsync(id));
    }

    public async Task<AttendanceLeaveDto> GetDefaultAsync()
    {
        await CheckPolicyAsync();
        return new AttendanceLeaveDto { EmployeeId = CurrentUser.Id!.Value, EmployeeName = CurrentUser.Name!,
            StartTime = DateTime.Today, EndTime = DateTime.Today };
    }

    public async Task<AttendanceLeaveDto> ResetAsync(Guid id, ResetAttendanceLeaveDto input)
    {
        // Checks Default and Reset directly, so a subclass's CheckPolicyAsync override does not
        // loosen resetting.
        await CheckGrantedAsync(AttendancePermissions.AttendanceLeave.Default, AttendancePermissions.AttendanceLeave.Reset);
        var leave = await GetEntityAsync(id);
        input.ApplyTo(leave);
        return (await repository.UpdateAsync(leave)).ToDto();
    }

    /// <summary>
    /// CheckGrantedAsync skips a null child, so the read methods need only Default.
    /// </summary>
    protected virtual Task CheckPolicyAsync(string? childName = null) =>
        CheckGrantedAsync(AttendancePermissions.AttendanceLeave.Default, childName);

    protected virtual Task<IQueryable<AttendanceLeave>> CreateQueryAsync() => repository.GetQueryableAsync();

    /// <summary>
    /// Checks the names in order and throws at the first one not granted; OfType drops nulls.
    /// </summary>
    protected async Task CheckGrantedAsync(params string?[] names)
    {
        foreach (var name in names.OfType<string>())
        {
            if (!await permissionChecker.IsGrantedAsync(name))
            {
                throw new AbpAuthorizationException($"Permission {name} is not granted.");
            }
        }
    }

    /// <summary>
    /// Shares CreateQueryAsync with the list, so narrowing that query also hides records from get,
    /// update, delete and reset.
    /// </summary>
    private async Task<AttendanceLeave> GetEntityAsync(Guid id) => (await CreateQueryAsync()).FirstOrDefault(x => x.Id == id)
        ?? throw new EntityNotFoundException(typeof(AttendanceLeave), id);
}
