using Zalvotia.Ics.Attendance.Enums;

namespace Zalvotia.Ics.Attendance.Records.Dtos;

/// <summary>
/// Input for a new leave request. It carries no employee, so the service has to decide who the
/// leave is for. LeaveDays and LeaveHours are taken as sent and are not derived here from the start
/// and end times.
/// </summary>
[Serializable]
public class CreateAttendanceLeaveDto
{
    /// <summary>
    /// 请假类型
    /// </summary>
    public AttendanceLeaveType LeaveType { get; set; }
    
    /// <summary>
    /// 请假开始时间
    /// </summary>
    public DateTime StartTime { get; set; }

    /// <summary>
    /// 请假结束时间
    /// </summary>
    public DateTime EndTime { get; set; }
    
    /// <summary>
    /// 请假天数
    /// </summary>
    public double LeaveDays { get; set; }
    
    /// <summary>
    /// 请假小时数
    /// </summary>
    public double LeaveHours { get; set; }
    
    /// <summary>
    /// 请假原因
    /// </summary>
    public string? Reason { get; set; }
    
    /// <summary>
    /// 请假时间类型
    /// </summary>
    public AttendanceLeaveTimeType LeaveTimeType { get; set; }
}
