// Sign-in stand-in for ABP's current user (Volo.Abp.Users): nobody until a caller sets Id.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Users;

public interface ICurrentUser
{
    Guid? Id { get; }

    string? Name { get; }
}

public class CurrentUser : ICurrentUser, ISingletonDependency
{
    public Guid? Id { get; set; }

    public string? Name { get; set; }
}
