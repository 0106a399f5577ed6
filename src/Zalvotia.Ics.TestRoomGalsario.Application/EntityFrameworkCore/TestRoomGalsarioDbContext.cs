/*
 * EF Core context with one set each for commissions, test items, contracts and sections, each
 * keyed by its Guid Id. OnModelCreating stores a commission's sample list, with every nested test
 * item and classification, as one JSON value in the commission row.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Records;

namespace Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

public class TestRoomGalsarioDbContext(DbContextOptions<TestRoomGalsarioDbContext> options) : DbContext(options)
{
    public DbSet<TestRoomCommission> Commissions => Set<TestRoomCommission>();
    public DbSet<TestRoomCommissionTestItem> TestItems => Set<TestRoomCommissionTestItem>();
    public DbSet<TestRoomCommissionContract> Contracts => Set<TestRoomCommissionContract>();
    public DbSet<TestRoomCommissionSection> Sections => Set<TestRoomCommissionSection>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TestRoomCommission>().ComplexCollection(x => x.SampleInfoList, sample =>
        {
            sample.ToJson();
            // Nested lists are mapped level by level inside the same JSON value as the samples.
            sample.ComplexCollection(x => x.TestItemList, item => item.ComplexCollection(x => x.TestClassificationList));
        });
    }
}
