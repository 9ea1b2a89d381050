/*
 * Each test gets a fresh app through IAsyncLifetime, so the singleton current user, grants and
 * in-memory records start empty. SignIn sets the shared user and adds grants that persist for that
 * id, so signing in a second user leaves the first user's grants in place.
 */
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.Attendance.Enums;
using Zalvotia.Ics.Attendance.Localization;
using Zalvotia.Ics.Attendance.Permissions;
using Zalvotia.Ics.Attendance.Records;
using Zalvotia.Ics.Attendance.Records.Dtos;
using Volo.Abp;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Users;
using LeavePermissions = Zalvotia.Ics.Attendance.Permissions.AttendancePermissions.AttendanceLeave;

namespace Zalvotia.Ics.Attendance;

public class AttendanceModuleTests : IAsyncLifetime
{
    private static readonly Guid Alice = Guid.NewGuid(), Bob = Guid.NewGuid();

    private IAbpApplicationWithInternalServiceProvider _app = null!;

    private IAttendanceLeaveAppService Leaves => Get<IAttendanceLeaveAppService>();

    public async Task InitializeAsync()
    {
        // Set before the app is built; in .NET's environment-variable convention the double
        // underscores stand for the key Abp:Telemetry:IsEnabled.
        Environment.SetEnvironmentVariable("Abp__Telemetry__IsEnabled", "false");
        _app = await AbpApplicationFactory.CreateAsync<AttendanceApplicationModule>();
        await _app.InitializeAsync();
    }

    public Task DisposeAsync() => _app.ShutdownAsync();

    private T Get<T>() where T : notnull => _app.ServiceProvider.GetRequiredService<T>();

    private void SignIn(Guid id, params string[] permissions)
    {
        (Get<CurrentUser>().Id, Get<CurrentUser>().Name) = (id, id.ToString());
        Get<PermissionChecker>().Grant(id, permissions);
    }

    /// <summary>
    /// Annual keeps these records apart from one created with no type, which is Personal.
    /// </summary>
    private static CreateAttendanceLeaveDto Leave(double days) => new() { LeaveType = AttendanceLeaveType.Annual, LeaveDays = days };

    [Fact]
    public void Registered_provider_defines_the_permission_tree()
    {
        var manager = Get<PermissionDefinitionManager>();
        var group = Assert.Single(manager.Groups);
        Assert.Equal(("Attendance", "Permission:Attendance"), (group.Name, group.DisplayName.Name));
        // Skip(1) drops the group name, which GetAll lists first; the rest are found anywhere in
        // the tree, nested children included.
        var defined = AttendancePermissions.GetAll().Skip(1).Select(name => manager.GetOrNull(name)!).ToList();
        Assert.Equal(new[] { "MyLeaveRecord", "AttendanceLeave", "Update", "Create", "Delete", "AttendanceLeaveReset" },
            defined.Select(p => p.DisplayName.Name.Replace("Permission:", "")));
        Assert.All(defined, p => Assert.True(p.IsEnabled && p.MultiTenancySide == MultiTenancySides.Both
            && p.DisplayName.ResourceType == typeof(AttendanceResource)));
        Assert.Equal(defined.Take(2), group.Permissions);
        Assert.Equivalent(defined.Skip(2), defined[1].Children);
    }

    [Fact]
    public void GetAll_lists_the_group_and_six_permissions() => Assert.Equal(new[] { "Attendance",
        "Attendance.My.LeaveRecord", "Attendance.AttendanceLeave", "Attendance.AttendanceLeave.Update",
        "Attendance.AttendanceLeave.Create", "Attendance.AttendanceLeave.Delete", "Attendance.AttendanceLeave.Reset" },
        AttendancePermissions.GetAll());

    [Fact]
    public async Task Create_get_list_update_reset_delete()
    {
        SignIn(Alice, LeavePermissions.Default, LeavePermissions.Create, LeavePermissions.Update,
            LeavePermissions.Reset, LeavePermissions.Delete);
        var draft = await Leaves.GetDefaultAsync();
        Assert.Equal((Alice, DateTime.Today), (draft.EmployeeId, draft.EndTime));
        // No LeaveType is set, so this record is Personal and misses the Annual filter below.
        var personal = await Leaves.CreateAsync(new() { LeaveDays = 1, LeaveHours = 2 });
        await Leaves.CreateAsync(Leave(3));
        await Leaves.CreateAsync(Leave(2));
        // Annual matches the 3-day and 2-day records, so TotalCount is 2; sorted by LeaveDays
        // descending at one per page, the single item is the 3-day one.
        var page = await Leaves.GetListAsync(new() { LeaveType = AttendanceLeaveType.Annual, Sorting = "LeaveDays desc", MaxResultCount = 1 });
        Assert.Equal((2L, 3d), (page.TotalCount, Assert.Single(page.Items).LeaveDays));
        Assert.Equal(3, (await Leaves.GetListAsync(new())).TotalCount);

        await Leaves.ResetAsync(personal.Id, new() { IsReset = true, ResetReason = "Back" });
        // The assertions below expect LeaveHours to drop from 2 to 0 because this input leaves it
        // unset, while the reset fields written just before survive.
        await Leaves.UpdateAsync(personal.Id, new() { LeaveDays = 4 });
        var got = await Leaves.GetAsync(personal.Id);
        // EmployeeName is the id's string because SignIn names each user after its id.
        Assert.Equal((Alice.ToString(), 4d, 0d, true, "Back"),
            (got.EmployeeName, got.LeaveDays, got.LeaveHours, got.IsReset, got.ResetReason));
        await Leaves.DeleteAsync(personal.Id);
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Leaves.GetAsync(personal.Id));
    }

    [Fact]
    public async Task Refuses_callers_without_the_permissions()
    {
        // Nobody is signed in, so nothing is granted.
        await Assert.ThrowsAsync<AbpAuthorizationException>(() => Leaves.GetListAsync(new()));
        SignIn(Alice, LeavePermissions.Create);
        // Create alone fails because CreateAsync also requires Default.
        await Assert.ThrowsAsync<AbpAuthorizationException>(() => Leaves.CreateAsync(Leave(1)));
        SignIn(Bob, LeavePermissions.Default, LeavePermissions.Update);
        // Bob lacks Reset, and the check runs before the lookup, so a random id yields the
        // authorization error rather than EntityNotFoundException.
        await Assert.ThrowsAsync<AbpAuthorizationException>(() => Leaves.ResetAsync(Guid.NewGuid(), new()));
    }

    [Fact]
    public async Task My_service_sees_only_the_callers_own_records()
    {
        var mine = Get<IAttendanceMyLeaveRecordAppService>();
        SignIn(Bob, AttendancePermissions.My.LeaveRecord);
        var bobs = await mine.CreateAsync(Leave(1));
        SignIn(Alice, AttendancePermissions.My.LeaveRecord);
        var alices = await mine.CreateAsync(Leave(2));

        // Bob's record is still stored, but Alice's query filter leaves only hers.
        Assert.Equal(alices.Id, Assert.Single((await mine.GetListAsync(new())).Items).Id);
        // Bob's record exists but lies outside Alice's query, so it reads as missing.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => mine.GetAsync(bobs.Id));
        // The general service needs AttendanceLeave.Default, which Alice lacks here.
        await Assert.ThrowsAsync<AbpAuthorizationException>(() => Leaves.GetAsync(alices.Id));
    }
}
