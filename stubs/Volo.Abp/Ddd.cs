// Stand-in for Volo.Abp.Ddd.Application(.Contracts) and Volo.Abp.Ddd.Domain (not served here): the members this project calls.
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>
    {
        public ListResultDto(IReadOnlyList<T> items) => Items = items;

        public IReadOnlyList<T> Items { get; set; } = [];
    }

    public class PagedResultDto<T> : ListResultDto<T>
    {
        public PagedResultDto(long totalCount, IReadOnlyList<T> items) : base(items) => TotalCount = totalCount;

        public long TotalCount { get; set; }
    }

    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        public int MaxResultCount { get; set; } = 10;
    }
}

namespace Volo.Abp.Application.Services
{
    /// <summary>Marks the app-service interfaces; classes deriving from <see cref="ApplicationService"/> are registered under them.</summary>
    public interface IApplicationService { }

    public abstract class ApplicationService : IApplicationService { }

    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(TKey id);

        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);

        Task<TEntityDto> CreateAsync(TCreateInput input);

        Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input);

        Task DeleteAsync(TKey id);
    }
}

namespace Volo.Abp.Domain.Entities
{
    /// <summary>Thrown where an entity is not there; the MVC stand-in answers it with 404.</summary>
    public class EntityNotFoundException(Type entityType, object? id)
        : Exception($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}");
}
