using Zalvotia.Ics.Attendance.Enums;
using Zalvotia.Ics.EasyFlow.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Attendance.Records.Dtos;

/// <summary>
/// Read model for one leave record, including its approval state and any cancellation (reset)
/// details. EmployeeId and EmployeeName belong to the record and are not set through the create or
/// update inputs.
/// </summary>
[Serializable]
public class AttendanceLeaveDto : FullAuditedEntityDto<Guid>
{
    /// <summary>
    /// 请假员工的主键
    /// </summary>
    public Guid EmployeeId { get; set; }
    
    /// <summary>
    /// 请假员工名称
    /// </summary>
    public string EmployeeName { get; set; }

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
    /// 请假时间类型
    /// </summary>
    public AttendanceLeaveTimeType LeaveTimeType { get; set; }
    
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
    /// 是否已审批
    /// </summary>
    public bool IsChecked { get; set; }
    
    /// <summary>
    /// 请假流程状态
    /// </summary>
    public FlowBillCheckState FlowState { get; set; }
    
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
