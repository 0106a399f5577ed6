/*
 * Shared CRUD base for the module's services. Writes map the input onto an entity and save at
 * once, and reads map loaded entities to DTOs through AutoMapper. Subclasses narrow paged lists by
 * overriding CreateFilteredQuery. Each by-id method resolves its entity through GetEntityAsync, so
 * a missing id ends in EntityNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TestRoomGalsario;

/// <summary>
/// 增删改查的通用部分
/// </summary>
public abstract class TestRoomGalsarioCrudAppService<TEntity, TEntityDto, TGetListInput, TCreateInput, TUpdateInput>(
    TestRoomGalsarioDbContext dbContext, IMapper objectMapper) : ApplicationService
    where TEntity : class
    where TGetListInput : PagedResultRequestDto
{
    protected TestRoomGalsarioDbContext DbContext { get; } = dbContext;

    protected IMapper ObjectMapper { get; } = objectMapper;

    public virtual async Task<TEntityDto> CreateAsync(TCreateInput input)
    {
        var entity = ObjectMapper.Map<TEntity>(input);
        // Add marks the entity as new, and EF gives a default Guid key a fresh value here.
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntityDto>(entity);
    }

    public virtual async Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        // Maps onto the tracked entity in place, so SaveChangesAsync sees and writes the changed
        // fields.
        var entity = ObjectMapper.Map(input, await GetEntityAsync(id));
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntityDto>(entity);
    }

    public virtual async Task DeleteAsync(Guid id)
    {
        DbContext.Remove(await GetEntityAsync(id));
        await DbContext.SaveChangesAsync();
    }

    public virtual async Task<TEntityDto> GetAsync(Guid id)
    {
        return ObjectMapper.Map<TEntityDto>(await GetEntityAsync(id));
    }

    public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
    {
        var query = CreateFilteredQuery(input);
        // Counts the whole filtered set, then loads one page. Example: 25 matches with SkipCount
        // 20 and MaxResultCount 10 give TotalCount 25 and 5 items.
        return new PagedResultDto<TEntityDto>(await query.CountAsync(),
            await MapListAsync(query.Skip(input.SkipCount).Take(input.MaxResultCount)));
    }

    public virtual async Task<ListResultDto<TEntityDto>> GetAllListAsync()
    {
        // Ignores CreateFilteredQuery and loads the whole table.
        return new ListResultDto<TEntityDto>(await MapListAsync(DbContext.Set<TEntity>()));
    }

    protected virtual IQueryable<TEntity> CreateFilteredQuery(TGetListInput input)
    {
        return DbContext.Set<TEntity>();
    }

    protected async Task<List<TEntityDto>> MapListAsync(IQueryable<TEntity> query)
    {
        return ObjectMapper.Map<List<TEntityDto>>(await query.ToListAsync());
    }

    protected async Task<TEntity> GetEntityAsync(Guid id)
    {
        // FindAsync returns an already tracked entity without a query. Null becomes
        // EntityNotFoundException, which ABP's HTTP layer answers with 404.
        return await DbContext.FindAsync<TEntity>(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }
}
