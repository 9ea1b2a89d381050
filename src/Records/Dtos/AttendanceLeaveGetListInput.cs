using Zalvotia.Ics.Attendance.Enums;
using Zalvotia.Ics.EasyFlow.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Attendance.Records.Dtos;

/// <summary>
/// List filter. A null field applies no filter, so an empty input returns every record the caller
/// may see, paged and sorted.
/// </summary>
[Serializable]
public class AttendanceLeaveGetListInput : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// 请假员工的主键
    /// </summary>
    public Guid? EmployeeId { get; set; }

    /// <summary>
    /// 请假类型
    /// </summary>
    public AttendanceLeaveType? LeaveType { get; set; }
    
    /// <summary>
    /// 是否已审批
    /// </summary>
    public bool? IsChecked { get; set; }
    
    /// <summary>
    /// 请假流程状态
    /// </summary>
    public FlowBillCheckState? FlowState { get; set; }
}
