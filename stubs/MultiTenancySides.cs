// Stand-in for ABP's MultiTenancySides (Volo.Abp.MultiTenancy.Abstractions).
namespace Volo.Abp.MultiTenancy;

[Flags]
public enum MultiTenancySides
{
    Tenant = 1,
    Host = 2,
    Both = Tenant | Host
}
