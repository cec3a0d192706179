using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Storages;

namespace Zalvotia.Ics.PrefabricationYard;

public class PrefabricationYardDbContext(DbContextOptions<PrefabricationYardDbContext> options) : DbContext(options)
{
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Outlines are stored as JSON text.
        var polygonData = new ValueConverter<List<double[]>, string>(
            points => JsonSerializer.Serialize(points, (JsonSerializerOptions)null),
            text => JsonSerializer.Deserialize<List<double[]>>(text, (JsonSerializerOptions)null));

        modelBuilder.Entity<PrefabricationYardInfo>();
        modelBuilder.Entity<PrefabricationYardProductionType>();
        modelBuilder.Entity<PrefabricationYardPedestalArea>();
        modelBuilder.Entity<PrefabricationYardPedestalGroup>();
        modelBuilder.Entity<PrefabricationYardPedestal>().Property(x => x.PolygonData).HasConversion(polygonData);
        modelBuilder.Entity<PrefabricationYardStorage>().Property(x => x.PolygonData).HasConversion(polygonData);
    }
}
