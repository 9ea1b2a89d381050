// Stand-in for ABP's application DTOs (Volo.Abp.Ddd.Application.Contracts).
namespace Volo.Abp.Application.Dtos;

/// <summary>
/// Only Id here; ABP's version also carries audit fields.
/// </summary>
public class FullAuditedEntityDto<TKey>
{
    public TKey Id { get; set; } = default!;
}

public class PagedAndSortedResultRequestDto
{
    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;

    public string? Sorting { get; set; }
}

public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items);
