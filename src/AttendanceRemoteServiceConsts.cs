/*
 * Holds the remote service name and lowercase module name for attendance.
 */
namespace Zalvotia.Ics.Attendance;

public class AttendanceRemoteServiceConsts
{
    public const string RemoteServiceName = "Attendance";
    public const string ModuleName = "attendance";
}
