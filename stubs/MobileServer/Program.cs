// Stand-in for the WMS mobile server that the app's REST client talks to (the real server can't be
// had here): an ASP.NET Core program on 127.0.0.1 with in-memory data and only the endpoints,
// headers and status codes that the client's code uses. Users and their rights come from users.json.
// Start: dotnet run --project stubs/MobileServer -- <port> [--old-server]
// (--old-server answers like an outdated server, with "Server: RedCoronaEmbedded").
namespace CYLATRO.WMS.MobileServer
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;

    public class User
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public List<string> Rechte { get; set; } = new List<string>();
    }

    /// <summary>
    /// The server's data: users, the tokens handed out, and the certificate it shows.
    /// </summary>
    public partial class MobileServerState
    {
        public const string Version = "5.0.0";

        public List<User> Users { get; } = LoadUsers();

        public ConcurrentDictionary<string, User> Tokens { get; } = new ConcurrentDictionary<string, User>();

        public X509Certificate2 Certificate { get; } = new CertificateRequest("CN=127.0.0.1", RSA.Create(2048), HashAlgorithmName.SHA256,
            RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));

        /// <summary>
        /// The user of the request's bearer token, or null.
        /// </summary>
        public User UserOf(HttpContext context)
        {
            var token = context.Request.Headers.Authorization.ToString().Split(' ').LastOrDefault();
            return token != null && Tokens.TryGetValue(token, out var user) ? user : null;
        }

        public string NewToken(User user)
        {
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = user;
            return token;
        }

        public static string SessionInfo(User user) => JsonSerializer.Serialize(new { user.UserName, user.Rechte });

        private static List<User> LoadUsers()
        {
            using var stream = typeof(MobileServerState).Assembly.GetManifestResourceStream("CYLATRO.WMS.MobileServer.users.json");
            return JsonSerializer.Deserialize<List<User>>(stream);
        }
    }

    public static partial class MobileServerProgram
    {
        /// <summary>
        /// Paths that need no token; every other path answers 401 without a valid one.
        /// </summary>
        private static readonly string[] OpenPaths = { "/connection", "/certificate", "/token" };

        public static Task Main(string[] args) => Build(args).RunAsync();

        /// <summary>
        /// The server on 127.0.0.1 at the port given in args (0 picks a free one; see app.Urls once started).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var port = args.FirstOrDefault(a => int.TryParse(a, out _)) ?? "5080";
            var oldServer = args.Contains("--old-server");
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseKestrel(options => options.AddServerHeader = false).UseUrls($"http://127.0.0.1:{port}");
            var state = new MobileServerState();
            builder.Services.AddSingleton(state);
            var app = builder.Build();

            app.Use(async (context, next) =>
            {
                context.Response.Headers["ServerVersion"] = MobileServerState.Version;
                if (oldServer)
                {
                    context.Response.Headers.Server = "RedCoronaEmbedded/1.0";
                }
                var user = state.UserOf(context);
                if (user == null && !OpenPaths.Contains(context.Request.Path.Value, StringComparer.OrdinalIgnoreCase))
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                context.Items["User"] = user;
                await next();
            });
            MapSession(app, state);
            MapImages(app, state);
            MapAutoStore(app, state);
            MapSammelUmlagerung(app, state);
            MapArtikelZustand(app, state);
            return app;
        }

        /// <summary>
        /// A refusal as the client reads it: 400 with the message (and error id) in headers.
        /// </summary>
        private static IResult Error(HttpContext context, string message, string errorId = null)
        {
            if (errorId != null)
            {
                context.Response.Headers["ErrorId"] = errorId;
            }
            context.Response.Headers["ErrorMessage"] = message;
            return Results.BadRequest();
        }

        // Each area's endpoints live in a file of their own (Images.cs, AutoStore.cs, ...).
        static partial void MapImages(WebApplication app, MobileServerState state);

        static partial void MapAutoStore(WebApplication app, MobileServerState state);

        static partial void MapSammelUmlagerung(WebApplication app, MobileServerState state);

        static partial void MapArtikelZustand(WebApplication app, MobileServerState state);

        private static void MapSession(WebApplication app, MobileServerState state)
        {
            app.MapGet("/connection", () => Results.Ok());

            app.MapGet("/certificate", (string authcodeprefix) =>
            {
                var thumbprint = state.Certificate.Thumbprint;
                var serialNumber = state.Certificate.SerialNumber;
                var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(thumbprint + serialNumber)));
                return Results.Json(new
                {
                    FullAuthCode = authcodeprefix + (Convert.FromHexString(hash)[0] % 100).ToString("00"),
                    SerialNumber = serialNumber,
                    Thumbprint = thumbprint,
                    Hash = hash,
                });
            });

            app.MapPost("/token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                var user = state.Users.FirstOrDefault(u => string.Equals(u.UserName, form["username"], StringComparison.OrdinalIgnoreCase));
                if (form["grant_type"] != "password" || user == null || user.Password != form["password"])
                {
                    return Results.BadRequest(new Dictionary<string, string>
                    {
                        ["error"] = "invalid_grant",
                        ["error_description"] = "The user name or the password is wrong.",
                    });
                }
                return Results.Json(new Dictionary<string, string>
                {
                    ["access_token"] = state.NewToken(user),
                    ["token_type"] = "bearer",
                    ["session_info"] = MobileServerState.SessionInfo(user),
                });
            });

            // Each check hands out a fresh token (NewToken) and ends the old one.
            app.MapGet("/authorized", (HttpContext context) =>
            {
                var user = (User)context.Items["User"];
                state.Tokens.TryRemove(context.Request.Headers.Authorization.ToString().Split(' ').Last(), out _);
                context.Response.Headers["NewToken"] = state.NewToken(user);
                return Results.Text(MobileServerState.SessionInfo(user));
            });

            app.MapGet("/logout", (HttpContext context) =>
            {
                state.Tokens.TryRemove(context.Request.Headers.Authorization.ToString().Split(' ').Last(), out _);
                return Results.Ok();
            });
        }
    }
}
