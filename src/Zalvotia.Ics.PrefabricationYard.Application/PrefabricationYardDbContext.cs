/*
 * EF Core model for the module: six entity sets, with the point lists of pedestals and storages
 * converted to and from JSON text through two helpers.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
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
        // Outlines are stored as JSON text, and compared by it, so that a list refilled in place is saved.
        var polygonData = new ValueConverter<List<double[]>, string>(points => ToJson(points), text => FromJson(text));
        // Equal when their JSON matches, hashed by that text, and snapshotted as a deep copy by a
        // JSON round trip, so edits to inner arrays show against the snapshot.
        var polygonDataComparer = new ValueComparer<List<double[]>>(
            (left, right) => ToJson(left) == ToJson(right), points => ToJson(points).GetHashCode(), points => FromJson(ToJson(points)));

        // The yard's outline is already a string and needs no converter.
        modelBuilder.Entity<PrefabricationYardInfo>();
        modelBuilder.Entity<PrefabricationYardProductionType>();
        modelBuilder.Entity<PrefabricationYardPedestalArea>();
        modelBuilder.Entity<PrefabricationYardPedestalGroup>();
        modelBuilder.Entity<PrefabricationYardPedestal>().Property(x => x.PolygonData).HasConversion(polygonData, polygonDataComparer);
        modelBuilder.Entity<PrefabricationYardStorage>().Property(x => x.PolygonData).HasConversion(polygonData, polygonDataComparer);
    }

    /// <summary>
    /// Default serializer settings: points (1.5, 2) and (3, 4) become [[1.5,2],[3,4]].
    /// </summary>
    private static string ToJson(List<double[]> points) => JsonSerializer.Serialize(points, (JsonSerializerOptions)null);

    private static List<double[]> FromJson(string text) => JsonSerializer.Deserialize<List<double[]>>(text, (JsonSerializerOptions)null);
}
