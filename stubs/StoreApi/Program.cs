// Stand-in for the storefront's backend and the outside services the client calls: serves the
// client, the store and app API from Data/stores.json, the IP lookup, the geolocation lookup, and
// the page with a plain script (wwwroot/maps.js) in place of the Google Maps script.
using System.Text.Json;
using CustomersdbShared.Models;
using StoreApi;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton(StoreData.Load(Path.Combine(AppContext.BaseDirectory, "Data", "stores.json")));

var app = builder.Build();
app.UseBlazorFrameworkFiles();
app.UseStaticFiles();
app.UseRouting();

app.MapGet("/api/stores", (StoreData data) => data.Stores.Select(a => StoreData.AsStore(a, false)));

app.MapGet("/api/stores/{storeUriName}", (StoreData data, string storeUriName) =>
    data.Find(storeUriName) is { } store ? Results.Ok(StoreData.AsStore(store, true)) : Results.NotFound());

app.MapGet("/api/stores/{storeUriName}/searchtexts", (StoreData data, string storeUriName) =>
    data.Find(storeUriName) is { } store ? Results.Ok(store.Products.Select(a => new SearchText { SearchTextName = a.Name })) : Results.NotFound());

app.MapGet("/api/stores/{storeUriName}/categories/{categoryGlobalId}/products", (StoreData data, string storeUriName, string categoryGlobalId) =>
    data.Find(storeUriName) is { } store ? Results.Ok(data.ProductsByCategory(store, categoryGlobalId)) : Results.NotFound());

app.MapGet("/api/stores/{storeUriName}/products", (StoreData data, string storeUriName, string? search) =>
    data.Find(storeUriName) is { } store ? Results.Ok(data.ProductsBySearch(store, search ?? "")) : Results.NotFound());

app.MapPost("/api/appstorelogs", (StoreData data, AppStoreLog log) =>
{
    lock (data.StoreLogs) data.StoreLogs.Add(log);
    app.Logger.LogInformation("Store visit: {Log}", JsonSerializer.Serialize(log));
});

app.MapPost("/api/appvisitorlogs", (StoreData data, AppVisitorLog log) =>
{
    lock (data.VisitorLogs) data.VisitorLogs.Add(log);
    app.Logger.LogInformation("App visit: {Log}", JsonSerializer.Serialize(log));
});

app.MapPost("/api/quoterequests", (StoreData data, CartQuoteRequest request) =>
{
    data.AddQuoteRequest(request);
    app.Logger.LogInformation("Quote request {Number}: {Request}", request.QuoteRequestNumber, JsonSerializer.Serialize(request));
    return request;
});

// The IP lookup answers the caller's own address; the geolocation looks it up in the data's ranges.
app.MapGet("/ip/", (HttpContext context) => new IPAddress { IP = context.Connection.RemoteIpAddress?.ToString() });
app.MapGet("/location/{ip}/json/", (StoreData data, string ip) => data.Locate(ip));

app.MapFallback(async (IWebHostEnvironment environment) =>
{
    using var reader = new StreamReader(environment.WebRootFileProvider.GetFileInfo("index.html").CreateReadStream());
    var page = await reader.ReadToEndAsync();
    return Results.Content(page.Replace("https://maps.googleapis.com/maps/api/js", "maps.js"), "text/html");
});

app.Run();

public partial class Program { }
