using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Attendance;

/// <summary>Loads the contracts and the repositories that the leave services run on.</summary>
[DependsOn(typeof(AttendanceApplicationContractsModule), typeof(AbpDddDomainModule))]
public class AttendanceApplicationModule : AbpModule
{
}
