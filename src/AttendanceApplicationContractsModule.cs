/*
 * Declares an ABP module that depends on the attendance shared-domain, DDD application-contracts,
 * authorization and EasyFlow contracts modules, and adds no configuration of its own.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Attendance;

[DependsOn(
    typeof(AttendanceDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
    )]
[DependsOn(typeof(Zalvotia.Ics.EasyFlow.EasyFlowApplicationContractsModule))]
public class AttendanceApplicationContractsModule : AbpModule
{

}
