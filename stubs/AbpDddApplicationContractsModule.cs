// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts module.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application;

public class AbpDddApplicationContractsModule : AbpModule
{
}
