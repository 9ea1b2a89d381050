// Stand-in for the company's EasyFlow application contracts module.
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.EasyFlow;

public class EasyFlowApplicationContractsModule : AbpModule
{
}
