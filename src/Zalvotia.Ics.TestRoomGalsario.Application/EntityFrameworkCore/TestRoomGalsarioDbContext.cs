using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Records;

namespace Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

public class TestRoomGalsarioDbContext(DbContextOptions<TestRoomGalsarioDbContext> options) : DbContext(options)
{
    public DbSet<TestRoomCommissionTestItem> TestItems => Set<TestRoomCommissionTestItem>();
    public DbSet<TestRoomCommissionContract> Contracts => Set<TestRoomCommissionContract>();
    public DbSet<TestRoomCommissionSection> Sections => Set<TestRoomCommissionSection>();
}
