// Stand-in for the game's server (login, saved record, coins, tournament table): a small HTTP server on 127.0.0.1 for tests and the example.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class Cuenta
{
    public int id;
    public string usuario, clave, rol, registro, sesion;
    public int monedas;
}

public class Servidor
{
    public List<Cuenta> cuentas = new List<Cuenta>();
    public List<string> torneo = new List<string>();
    public string Url;
    readonly string version;
    readonly object cerrojo = new object();

    public Servidor(string archivoCuentas, string version)
    {
        this.version = version;
        foreach (string linea in File.ReadAllLines(archivoCuentas))
        {
            if (linea.Trim() == "" || linea.TrimStart().StartsWith("#")) continue;
            string[] c = linea.Trim().Split(';');
            cuentas.Add(new Cuenta { id = cuentas.Count + 1, usuario = c[0], clave = c[1], rol = c[2], registro = c[3], monedas = int.Parse(c[4]) });
        }
    }

    public WebApplication Iniciar(int puerto)
    {
        WebApplicationBuilder constructor = WebApplication.CreateBuilder();
        constructor.Logging.ClearProviders();
        constructor.WebHost.UseUrls($"http://127.0.0.1:{puerto}");
        WebApplication app = constructor.Build();
        app.MapGet("/", () => "ok");
        app.MapPost("/{accion}", (HttpRequest r, string accion) => Atender(r, accion));
        app.StartAsync().GetAwaiter().GetResult();
        Url = app.Urls.First().TrimEnd('/') + "/";
        return app;
    }

    async Task<IResult> Atender(HttpRequest r, string accion)
    {
        IResult denegado = Results.Text("denegado", statusCode: 403);
        if (!r.HasFormContentType) return denegado;
        IFormCollection f = await r.ReadFormAsync();
        lock (cerrojo)
        {
            if (accion == "login")
            {
                Cuenta c = cuentas.Find(x => x.usuario == f["usuario"] && x.clave == f["clave"]);
                if (c == null) return denegado;
                c.sesion = Guid.NewGuid().ToString("N");
                return Results.Text($"{c.id}|{c.sesion}|{c.rol}|{version}");
            }
            Cuenta cuenta = cuentas.Find(x => x.id.ToString() == f["id"] && x.sesion != null && x.sesion == f["sesion"]);
            if (cuenta == null) return denegado;
            switch (accion)
            {
                case "cargar":
                    return Results.Text($"{cuenta.registro}|{cuenta.monedas}");
                case "datos":
                    cuenta.registro = f["datos"];
                    return Results.Text("ok");
                case "monedas":
                    if (!int.TryParse(f["monedas"], out int monedas)) return denegado;
                    cuenta.monedas = monedas;
                    return Results.Text("ok");
                case "torneo":
                    torneo.Add($"{cuenta.usuario};{f["tiempo"]};{f["distancia"]}");
                    return Results.Text("ok");
                default:
                    return Results.NotFound();
            }
        }
    }

    public static void Main(string[] args)
    {
        string archivo = Path.Combine(AppContext.BaseDirectory, "cuentas.txt");
        Servidor servidor = new Servidor(archivo, args.Length > 1 ? args[1] : "1.0");
        WebApplication app = servidor.Iniciar(int.Parse(args[0]));
        Console.WriteLine("Servidor en " + servidor.Url);
        app.WaitForShutdown();
    }
}
