/*
 * Holds one employee's leave: the owner's id and name, which the service fills from the signed-in
 * user on create, the period and its length in days and hours, the check and flow state, and a
 * reset with its own period, length and reason. FlowState starts as Draft, the enum's zero value.
 */
using Zalvotia.Ics.Attendance.Enums;
using Zalvotia.Ics.EasyFlow.Enums;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Attendance.Records;

/// <summary>One employee's leave record, with its approval, flow and reset state.</summary>
public class AttendanceLeave : Entity<Guid>
{
    public Guid EmployeeId { get; set; }

    public string EmployeeName { get; set; } = string.Empty;

    public AttendanceLeaveType LeaveType { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    public AttendanceLeaveTimeType LeaveTimeType { get; set; }

    public double LeaveDays { get; set; }

    public double LeaveHours { get; set; }

    public string? Reason { get; set; }

    public bool IsChecked { get; set; }

    public FlowBillCheckState FlowState { get; set; }

    public bool IsReset { get; set; }

    public DateTime? ResetStartTime { get; set; }

    public DateTime? ResetEndTime { get; set; }

    public double? ResetLeaveDays { get; set; }

    public double? ResetLeaveHours { get; set; }

    public string? ResetReason { get; set; }
}
