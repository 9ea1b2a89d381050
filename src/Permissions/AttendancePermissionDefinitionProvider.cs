/*
 * Registers the attendance permission group with localized display names. It holds a standalone
 * permission for own leave records and a leave-management permission with child permissions to
 * create, update, delete and reset. Every permission is enabled and available to both host and
 * tenant sides. The L helper resolves display names through AttendanceResource.
 */
using Zalvotia.Ics.Attendance.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Attendance.Permissions;

public class AttendancePermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        var myGroup = context.AddGroup(AttendancePermissions.GroupName, L("Permission:Attendance"));

        myGroup.AddPermission(AttendancePermissions.My.LeaveRecord, L("Permission:MyLeaveRecord"),
            multiTenancySide: MultiTenancySides.Both, isEnabled: true);

        var leave = myGroup.AddPermission(AttendancePermissions.AttendanceLeave.Default,
            L("Permission:AttendanceLeave"),
            multiTenancySide: MultiTenancySides.Both, isEnabled: true);

        leave.AddChild(AttendancePermissions.AttendanceLeave.Create, L("Permission:Create"),
            multiTenancySide: MultiTenancySides.Both, isEnabled: true);

        leave.AddChild(AttendancePermissions.AttendanceLeave.Update, L("Permission:Update"),
            multiTenancySide: MultiTenancySides.Both, isEnabled: true);

        leave.AddChild(AttendancePermissions.AttendanceLeave.Delete, L("Permission:Delete"),
            multiTenancySide: MultiTenancySides.Both, isEnabled: true);

        // Reset uses its own localization key, while Create, Update and Delete share generic keys.
        leave.AddChild(AttendancePermissions.AttendanceLeave.Reset, L("Permission:AttendanceLeaveReset"),
            multiTenancySide: MultiTenancySides.Both, isEnabled: true);
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<AttendanceResource>(name);
    }
}
