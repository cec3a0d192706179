/*
 * Starts the site: registers every module reachable from the host module, initializes them on the
 * built service provider, then serves virtual-file-system static files, Razor pages and
 * controllers.
 */
using Volo.Abp;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.PrefabricationYard.Web.Host;

var builder = WebApplication.CreateBuilder(args);
await builder.Services.AddApplicationAsync<PrefabricationYardWebHostModule>();

var app = builder.Build();
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);

app.UseStaticFiles(new StaticFileOptions { FileProvider = app.Services.GetRequiredService<IVirtualFileProvider>() });
app.UseRouting();
app.MapRazorPages();
app.MapControllers();
app.Run();

public partial class Program
{
}
