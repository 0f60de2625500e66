// Stand-in for the web servers that the code names, one program on 127.0.0.1 port 80, routed by the Host header
// (stubs/Servers/hosts.sh points the names at this machine):
//   hostingkartinok.com  POST /process.php stores the posted image_1 file and answers with the HTML page whose BBCode
//                        fields WebUtility.call_in_Update_function_uploadImage parses; GET /uploads/<name> serves it back
//   sharing.example      POST /houseplan/add_sharing_image.php stores the posted record
//   feedback.example     POST /houseplan/add_message.php stores the posted message
//   www.google.com       GET / answers 200 (the connectivity check)
//   checkip.dyndns.org   GET / answers the caller's address as the IP check page does
// Posted data goes under the data folder (--data DIR, or SERVERS_DATA; default /tmp/replacement-servers):
// <data>/<host>/<n>.jpg for images, <data>/<host>/<n>.json for records (the posted fields as received). Every
// request prints one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public static class Program
{
    static string dataDir = Environment.GetEnvironmentVariable("SERVERS_DATA") ?? "/tmp/replacement-servers";
    static int counter;
    static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static void Main(string[] args)
    {
        for (int i = 0; i < args.Length - 1; i++)
        {
            if (args[i] == "--data") dataDir = args[i + 1];
        }
        dataDir = Path.GetFullPath(dataDir);
        WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 80));
        WebApplication app = builder.Build();
        app.Use(async (context, next) =>
        {
            await next(context);
            Console.WriteLine(context.Request.Method + " " + context.Request.Host + context.Request.Path + " -> " + context.Response.StatusCode + " " + context.Items["note"]);
        });
        app.MapPost("/process.php", UploadImage).RequireHost("hostingkartinok.com");
        app.MapGet("/uploads/{name}", ServeImage).RequireHost("hostingkartinok.com");
        app.MapPost("/houseplan/add_sharing_image.php", (HttpRequest request) => StoreRecord(request, "image_url", "device_id", "device_info")).RequireHost("sharing.example");
        app.MapPost("/houseplan/add_message.php", (HttpRequest request) => StoreRecord(request, "message", "email", "device_id", "device_info")).RequireHost("feedback.example");
        app.MapGet("/", () => Results.Text("<html><body>ok</body></html>", "text/html")).RequireHost("www.google.com");
        app.MapGet("/", (HttpContext context) => Results.Text("<html><head><title>Current IP Check</title></head><body>Current IP Address: " + context.Connection.RemoteIpAddress.MapToIPv4() + "</body></html>\r\n", "text/html")).RequireHost("checkip.dyndns.org");
        Console.WriteLine("servers on 127.0.0.1:80, data in " + dataDir);
        app.Run();
    }

    static string NewPath(string host, string ext)
    {
        string dir = Path.Combine(dataDir, host);
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref counter) + ext);
    }

    static async Task<IResult> UploadImage(HttpRequest request)
    {
        IFormFile file = request.HasFormContentType ? (await request.ReadFormAsync()).Files["image_1"] : null;
        if (file == null || file.Length == 0)
        {
            return Results.Text("<html><body>Error: no image_1 file</body></html>", "text/html");
        }
        string path = NewPath("hostingkartinok.com", ".jpg");
        using (FileStream fs = File.Create(path))
        {
            await file.CopyToAsync(fs);
        }
        request.HttpContext.Items["note"] = path;
        string image = "http://" + request.Host + "/uploads/" + Path.GetFileName(path);
        return Results.Text("<html><body>\n<p>Uploaded: " + WebUtility.HtmlEncode(file.FileName) + ", " + file.Length + " bytes</p>\n"
            + "<p>BBCode (preview): <input type=\"text\" value=\"[URL=" + image + "][IMG]" + image + "[/IMG][/URL]\" /></p>\n"
            + "<p>BBCode: <input type=\"text\" value=\"[URL=http://" + request.Host + "/][IMG]" + image + "[/IMG][/URL]\" /></p>\n"
            + "<p>Direct link: <input type=\"text\" value=\"" + image + "\" /></p>\n</body></html>\n", "text/html");
    }

    static IResult ServeImage(string name)
    {
        string path = Path.Combine(dataDir, "hostingkartinok.com", Path.GetFileName(name));
        return File.Exists(path) ? Results.File(path, "image/jpeg") : Results.NotFound();
    }

    static async Task<IResult> StoreRecord(HttpRequest request, params string[] names)
    {
        if (!request.HasFormContentType)
        {
            return Results.BadRequest();
        }
        IFormCollection form = await request.ReadFormAsync();
        Dictionary<string, string> record = new Dictionary<string, string>();
        foreach (string name in names)
        {
            record[name] = form[name].ToString();
        }
        string path = NewPath(request.Host.Host, ".json");
        // Written whole under another name first, so a reader never sees half a record.
        await File.WriteAllTextAsync(path + ".part", JsonSerializer.Serialize(record, JsonOptions));
        File.Move(path + ".part", path);
        request.HttpContext.Items["note"] = path;
        return Results.Text("ok");
    }
}
