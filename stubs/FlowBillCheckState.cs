// Stand-in for EasyFlow's bill state enum; a new bill starts as Draft.
namespace Zalvotia.Ics.EasyFlow.Enums;

public enum FlowBillCheckState
{
    Draft,
    Checking,
    Passed,
    Rejected
}
