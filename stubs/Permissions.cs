// Stand-in for ABP's permission definitions, checker and grant store: nothing is granted until a caller's own Grant.
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Users;

namespace Volo.Abp.Authorization.Permissions;

public interface IPermissionDefinitionContext
{
    PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
}

public interface IPermissionDefinitionProvider
{
    void Define(IPermissionDefinitionContext context);
}

public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
{
    public abstract void Define(IPermissionDefinitionContext context);
}

public record PermissionGroupDefinition(string Name, LocalizableString DisplayName)
{
    public List<PermissionDefinition> Permissions { get; } = new();

    public PermissionDefinition AddPermission(string name, LocalizableString displayName,
        MultiTenancySides multiTenancySide, bool isEnabled)
    {
        Permissions.Add(new PermissionDefinition(name, displayName, multiTenancySide, isEnabled));
        return Permissions[^1];
    }
}

public record PermissionDefinition(string Name, LocalizableString DisplayName,
    MultiTenancySides MultiTenancySide, bool IsEnabled)
{
    public List<PermissionDefinition> Children { get; } = new();

    public PermissionDefinition AddChild(string name, LocalizableString displayName,
        MultiTenancySides multiTenancySide, bool isEnabled)
    {
        Children.Add(new PermissionDefinition(name, displayName, multiTenancySide, isEnabled));
        return Children[^1];
    }
}

public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
{
    public List<PermissionGroupDefinition> Groups { get; } = new();

    public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
    }

    /// <summary>
    /// A repeated group name is simply appended here, whereas ABP throws for a duplicate group.
    /// </summary>
    public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
    {
        Groups.Add(new PermissionGroupDefinition(name, displayName));
        return Groups[^1];
    }

    public PermissionDefinition? GetOrNull(string name) => Find(Groups.SelectMany(g => g.Permissions), name);

    private static PermissionDefinition? Find(IEnumerable<PermissionDefinition> permissions, string name) =>
        permissions.Select(p => p.Name == name ? p : Find(p.Children, name)).FirstOrDefault(p => p != null);
}

public interface IPermissionChecker
{
    Task<bool> IsGrantedAsync(string name);
}

public class PermissionChecker(PermissionDefinitionManager definitions, ICurrentUser currentUser)
    : IPermissionChecker, ISingletonDependency
{
    private readonly HashSet<(Guid, string)> _grants = new();

    public void Grant(Guid userId, params string[] names)
    {
        foreach (var name in names)
        {
            _grants.Add((userId, name));
        }
    }

    /// <summary>
    /// Only Grant's set decides here, and MultiTenancySide is ignored; ABP's checker asks its value
    /// providers and rejects permissions outside the current tenancy side.
    /// </summary>
    public Task<bool> IsGrantedAsync(string name) => Task.FromResult(
        currentUser.Id is { } userId && definitions.GetOrNull(name) is { IsEnabled: true } &&
        _grants.Contains((userId, name)));
}
