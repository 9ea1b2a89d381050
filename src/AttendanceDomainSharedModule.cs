using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Attendance;

/// <summary>Holds the enums and the localization resource shared by every attendance layer.</summary>
public class AttendanceDomainSharedModule : AbpModule
{
}
