// Stand-in for ABP's repositories and database layer: entities are kept in memory.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey> where TEntity : Entity<TKey>
{
    Task<IQueryable<TEntity>> GetQueryableAsync();

    Task<TEntity> InsertAsync(TEntity entity);

    Task<TEntity> UpdateAsync(TEntity entity);

    Task DeleteAsync(TEntity entity);
}

public class InMemoryRepository<TEntity, TKey> : IRepository<TEntity, TKey>
    where TEntity : Entity<TKey> where TKey : notnull
{
    private readonly Dictionary<TKey, TEntity> _entities = new();

    public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult(_entities.Values.ToList().AsQueryable());

    public Task<TEntity> InsertAsync(TEntity entity) => UpdateAsync(entity);

    /// <summary>
    /// A repeated Id replaces the stored entity, where an EF Core ABP repository would fail on
    /// insert.
    /// </summary>
    public Task<TEntity> UpdateAsync(TEntity entity) => Task.FromResult(_entities[entity.Id] = entity);

    public Task DeleteAsync(TEntity entity) => Task.FromResult(_entities.Remove(entity.Id));
}

public class AbpDddDomainModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton(typeof(IRepository<,>), typeof(InMemoryRepository<,>));
    }
}
