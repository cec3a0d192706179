/*
 * Runs the web host for tests on a SQLite file unique to each factory instance and deletes that
 * file on disposal.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

/// <summary>The host as the README starts it, on a SQLite file of its own.</summary>
public class PrefabricationYardWebFactory : WebApplicationFactory<Program>
{
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"PrefabricationYard-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_databasePath}");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Closes pooled connections that could still hold the database file open before it is
        // deleted.
        SqliteConnection.ClearAllPools();
        File.Delete(_databasePath);
    }
}
