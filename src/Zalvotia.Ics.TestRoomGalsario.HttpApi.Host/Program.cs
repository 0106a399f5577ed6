/*
 * Host entry point: loads the module tree, prepares the database and serves controllers.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.TestRoomGalsario;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<TestRoomGalsarioHttpApiHostModule>();

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // Creates the database and schema only if they are missing; an existing database is left
    // unchanged.
    scope.ServiceProvider.GetRequiredService<TestRoomGalsarioDbContext>().Database.EnsureCreated();
}
app.MapControllers();
app.Run();
