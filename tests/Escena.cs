using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, with the connection check pointed at a closed port of this
/// machine, and the game's session statics cleared.
/// </summary>
public abstract class Escena : IDisposable
{
    protected Servidor servidor;
    WebApplication app;

    protected Escena()
    {
        Host.Limpiar();
        Host.Escenas("PORTADANINJA");
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1", true);
        Application.platform = RuntimePlatform.Android;
        LoginUnity.Session = null;
        LoginUnity.idUsuario = 0;
        LoginUnity.rolUsuario = string.Empty;
        LoginUnity.ValidadorDelPanelDeNuevaV = 0;
        GameManagerImgMsjWifi.conectado = true;
        GameManagerImgMsjWifi.SincronizarAutomatico = 0;
        ConfiguracionScript.puntoscojidos = 0;
    }

    public void Dispose()
    {
        Host.Limpiar();
        app?.StopAsync().Wait();
    }

    /// <summary>Starts the server stand-in on a free port; the selection menu, whose play button starts the login, points the game at it.</summary>
    protected GameSeleccionJuegoScript IniciarServidor(string version = "1.0")
    {
        servidor = new Servidor(Path.Combine(AppContext.BaseDirectory, "cuentas.txt"), version);
        app = servidor.Iniciar(0);
        return Crear<GameSeleccionJuegoScript>(preparar: s => s.Ruta = servidor.Url);
    }

    /// <summary>An object with the component, its Inspector references given fresh objects, then activated (Awake, OnEnable).</summary>
    protected static T Crear<T>(string tag = "Untagged", Action<T> preparar = null) where T : Component
    {
        GameObject g = new GameObject(typeof(T).Name) { tag = tag };
        g.SetActive(false);
        T c = g.AddComponent<T>();
        Host.Rellenar(c);
        preparar?.Invoke(c);
        g.SetActive(true);
        return c;
    }

    protected static void Frames(int n, float paso = 0.02f)
    {
        for (int i = 0; i < n; i++)
        {
            Host.Frame(paso);
        }
    }

    /// <summary>Runs frames until the condition holds (a request answered), for at most 5 s.</summary>
    protected static void Esperar(Func<bool> condicion)
    {
        for (int i = 0; i < 500 && !condicion(); i++)
        {
            Host.Frame();
            Thread.Sleep(10);
        }
        Assert.True(condicion());
    }
}
