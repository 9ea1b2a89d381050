namespace Zalvotia.Ics.Attendance.Records.Dtos;

/// <summary>
/// Input for cancelling leave (reset). Every reset field except IsReset is nullable, so a reset may
/// be sent without any times, amounts or reason.
/// </summary>
[Serializable]
public class ResetAttendanceLeaveDto
{
    /// <summary>
    /// 是否销假
    /// </summary>
    public bool IsReset { get; set; }
    
    /// <summary>
    /// 销假开始时间
    /// </summary>
    public DateTime? ResetStartTime { get; set; }
    
    /// <summary>
    /// 销假结束时间
    /// </summary>
    public DateTime? ResetEndTime { get; set; }
    
    /// <summary>
    /// 销假天数
    /// </summary>
    public double? ResetLeaveDays { get; set; }
    
    /// <summary>
    /// 销假小时数
    /// </summary>
    public double? ResetLeaveHours { get; set; }
    
    /// <summary>
    /// 销假原因
    /// </summary>
    public string? ResetReason { get; set; }
}
