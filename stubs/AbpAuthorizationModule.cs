// Stand-in for ABP's Volo.Abp.Authorization module and its exception.
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization;

public class AbpAuthorizationModule : AbpModule
{
}

public class AbpAuthorizationException(string message) : AbpException(message)
{
}
