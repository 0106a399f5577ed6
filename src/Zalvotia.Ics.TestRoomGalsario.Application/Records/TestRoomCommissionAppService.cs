/*
 * Commission service built on the shared CRUD base. It narrows paged lists by type, attaches and
 * submits reports, and builds an unsaved draft for a type. It proposes numbers through
 * GetNewNumberAsync, which scans saved commissions for one prefix and returns the next three-digit
 * sequence. Numbers come only from saved rows, so nothing reserves a number between proposal and
 * save.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records.Dtos;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

/// <summary>
/// 委托检测（实验室）-委托书 服务
/// </summary>
public class TestRoomCommissionAppService(TestRoomGalsarioDbContext dbContext, IMapper objectMapper) :
    TestRoomGalsarioCrudAppService<TestRoomCommission, TestRoomCommissionDto, TestRoomCommissionGetListInput,
        CreateTestRoomCommissionDto, UpdateTestRoomCommissionDto>(dbContext, objectMapper),
    ITestRoomCommissionAppService
{
    public async Task<TestRoomCommissionDto> UpdateReportAsync(Guid id, UpdateReportTestRoomCommissionDto input)
    {
        var entity = await GetEntityAsync(id);
        entity.ReportFilePath = input.ReportFilePath;
        entity.ReportFileName = input.ReportFileName;
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TestRoomCommissionDto>(entity);
    }

    public async Task<string> SubmitReportAsync(Guid id)
    {
        var entity = await GetEntityAsync(id);
        // Only a record with no report number gets one, so repeated submits return the same
        // number.
        if (entity.ReportNumber.IsNullOrWhiteSpace())
        {
            entity.ReportNumber = await GetNewNumberAsync(x => x.ReportNumber, $"BG{DateTime.Now:yyyyMMdd}");
            await DbContext.SaveChangesAsync();
        }
        return entity.ReportNumber!;
    }

    public async Task<TestRoomCommissionDto> GetDefaultAsync(TestRoomCommissionType type)
    {
        // The draft is not saved, so two drafts made before either is saved get the same serial
        // number.
        return new TestRoomCommissionDto
        {
            Type = type,
            EntrustSerialNumber = await GetNewEntrustSerialNumberAsync(),
            EntrustDate = DateTime.Now.ToString("yyyy-MM-dd")
        };
    }

    public Task<string> GetNewEntrustSerialNumberAsync()
    {
        return GetNewNumberAsync(x => x.EntrustSerialNumber, $"{DateTime.Now:yyyyMMdd}");
    }

    public async Task<string?> GetNewEntrustNumberAsync(string? contractNumber)
    {
        return contractNumber.IsNullOrWhiteSpace() ? null : await GetNewNumberAsync(x => x.EntrustNumber, $"{contractNumber}-");
    }

    protected override IQueryable<TestRoomCommission> CreateFilteredQuery(TestRoomCommissionGetListInput input)
    {
        return input.Type == null ? DbContext.Commissions : DbContext.Commissions.Where(x => x.Type == input.Type);
    }

    // 前缀加三位序号，接着已保存的最大序号
    private async Task<string> GetNewNumberAsync(Expression<Func<TestRoomCommission, string?>> number, string prefix)
    {
        // The selector is an expression so that EF can put the column choice and the StartsWith
        // filter into SQL.
        var numbers = await DbContext.Commissions.Select(number).Where(x => x != null && x.StartsWith(prefix)).ToListAsync();
        // Suffixes that do not parse count as 0, and no match gives 0. Example with prefix HT01-:
        // HT01-002, HT01-010 and HT01-x give 2, 10 and 0, so max is 10 and the result is HT01-011.
        var max = numbers.Select(x => int.TryParse(x![prefix.Length..], out var count) ? count : 0).DefaultIfEmpty().Max();
        // D3 pads to at least three digits: 11 gives 011, while 1000 stays four digits.
        return $"{prefix}{max + 1:D3}";
    }
}
