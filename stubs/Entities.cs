// Stand-in for ABP's entity types (Volo.Abp.Ddd.Domain).
namespace Volo.Abp.Domain.Entities;

public abstract class Entity<TKey>
{
    public TKey Id { get; set; } = default!;
}

public class EntityNotFoundException(Type entityType, object? id)
    : AbpException($"There is no entity {entityType.Name} with id = {id}!")
{
}
