// Replacement for the remote justice web service that the app's getUrl addresses, not the real
// service: /Conn issues bearer tokens, and each /GetJson… address serves one table of data.json,
// filtered by the query's parameters. Listens on http://127.0.0.1:8022 unless --urls says else.
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

ApiServer.Create(args).Run();

public static class ApiServer
{
    /// <summary>The table that each address serves.</summary>
    static readonly Dictionary<string, string> tables = new Dictionary<string, string>
    {
        ["/GetJson1"] = "sides", ["/GetJson3"] = "sideImps", ["/GetJson4"] = "places",
        ["/GetJson8"] = "sideImports", ["/GetJson9"] = "courts", ["/GetJson"] = "trustees",
        ["/GetJson6"] = "cases", ["/GetJson10"] = "cases", ["/GetJson11"] = "cases",
        ["/GetJson7"] = "caseSittings", ["/GetJson2"] = "transactions", ["/GetJson12"] = "employees",
    };

    /// <summary>Query parameters whose field in the rows has another name.</summary>
    static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
    {
        ["Fld_SideImpNo"] = "Fld_SideImNo", ["Fld_KindCasePrimeNo"] = "Fld_KindCasePrimNo",
    };

    public static WebApplication Create(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://127.0.0.1:8022");
        builder.Logging.ClearProviders();
        WebApplication app = builder.Build();

        JsonObject data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))).AsObject();
        ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();

        app.MapGet("/Conn", () =>
        {
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            tokens[token] = true;
            return Results.Text(JsonSerializer.Serialize(new[] { new { Token = token, TypeConncetion = "Bearer" } }), "application/json");
        });

        foreach (KeyValuePair<string, string> address in tables)
        {
            app.MapGet(address.Key, (HttpRequest request) =>
            {
                string auth = request.Headers.Authorization;
                bool known = auth != null && auth.StartsWith("Bearer ") && tokens.ContainsKey(auth.Substring(7));
                if (string.IsNullOrEmpty(request.Query["Yaho"]) || !known) return Results.StatusCode(401);

                JsonNode[] rows = data[address.Value].AsArray()
                    .Where(row => request.Query.Where(q => q.Key != "Yaho").All(q => Matches(row.AsObject(), q.Key, q.Value)))
                    .Select(row => row.DeepClone()).ToArray();
                return Results.Text(new JsonArray(rows).ToJsonString(), "application/json");
            });
        }
        return app;
    }

    /// <summary>NULL, empty or 0 filters nothing; wdname matches part of the name.</summary>
    static bool Matches(JsonObject row, string key, string value)
    {
        if (string.IsNullOrEmpty(value) || value == "NULL" || value == "0") return true;
        if (key == "SittingDate")
        {
            return DateTime.TryParseExact(value, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime day)
                && DateTime.ParseExact(Field(row, "Fld_CaseNextSeatDate").ToString(), "MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture).Date == day;
        }
        JsonNode field = Field(row, key) ?? (aliases.TryGetValue(key, out string other) ? Field(row, other) : null);
        if (field == null) return false;
        return key == "wdname" ? field.ToString().Contains(value) : field.ToString() == value;
    }

    /// <summary>Field names are matched without regard to case, as the service's courts use fld_.</summary>
    static JsonNode Field(JsonObject row, string name)
    {
        return row.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
    }
}
