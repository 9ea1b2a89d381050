/*
 * Defines the permission name strings as nested constants under one group prefix, and can list
 * them by reflection.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Attendance.Permissions;

public class AttendancePermissions
{
    public const string GroupName = "Attendance";

    public static string[] GetAll()
    {
        // Collects public constants from this class and its nested classes, so GroupName is
        // included but the private My.Default is not.
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(AttendancePermissions));
    }

    public class My
    {
        private const string Default = "Attendance.My";

        public const string LeaveRecord = "Attendance.My.LeaveRecord";
    }

    public class AttendanceLeave
    {
        public const string Default = "Attendance.AttendanceLeave";
        public const string Update = "Attendance.AttendanceLeave.Update";
        public const string Create = "Attendance.AttendanceLeave.Create";
        public const string Delete = "Attendance.AttendanceLeave.Delete";
        public const string Reset = "Attendance.AttendanceLeave.Reset";
    }
}
