// The host's part for the game's first scene, the main menu PORTADANINJA: it builds the menu's objects with the
// game's scripts, runs frames, and reads typed lines. "Script.Method [argument]" presses the menu button that calls
// that method; "Script.field = text" types into that field. After each line it prints what changed on the menu
// (texts, shown and hidden objects, buttons on and off) and the active scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Menu
{
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    static readonly Dictionary<object, string> mostrado = new Dictionary<object, string>();
    const BindingFlags Propios = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

    public static void Main(string[] args)
    {
        // The server's address is the selection menu's setting Ruta; the connection check asks the same server of this machine.
        string servidor = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
        HttpClient.DefaultProxy = new WebProxy(servidor, true);
        Host.Escenas("PORTADANINJA");
        GameSeleccionJuegoScript seleccion = Construir(servidor);

        for (string linea = ""; linea != null; linea = Host.cerrado ? null : Console.ReadLine())
        {
            if (linea.Trim() != "")
            {
                Ejecutar(linea.Trim());
            }
            for (int i = 0; i < 50; i++)
            {
                Host.Frame();
                // When the game loads PORTADANINJA, the engine builds that scene again.
                if (seleccion == null && SceneManager.GetActiveScene().name == "PORTADANINJA")
                {
                    seleccion = Construir(servidor);
                }
                Thread.Sleep(20);
            }
            Mostrar();
        }
    }

    // Builds the scene's objects. The kept ones (DontDestroyOnLoad) stay; the scene's new copy of one destroys itself.
    static GameSeleccionJuegoScript Construir(string servidor)
    {
        scripts.RemoveAll(s => s == null);
        new GameObject("BTS") { tag = "BTS" }.AddComponent<AudioSource>();

        Agregar<DataManager>();
        Agregar<IOSNative>();
        Agregar<ADs>();
        GameSeleccionJuegoScript seleccion = Agregar<GameSeleccionJuegoScript>();
        seleccion.Ruta = servidor;
        LenguajeScript lenguaje = Agregar<LenguajeScript>();
        GameManagerHistoriaScript historia = Agregar<GameManagerHistoriaScript>();
        GameManagerTiendaScript tienda = Agregar<GameManagerTiendaScript>();
        Agregar<LoginUnity>();
        Agregar<GameManagerImgMsjWifi>();
        Agregar<GameSenseiManager>();

        // One scene object for what the scripts reference under the selection menu's names, or under other names.
        Host.Rellenar(seleccion);
        foreach (MonoBehaviour s in scripts.Where(s => s != seleccion))
        {
            foreach (FieldInfo f in s.GetType().GetFields(Propios))
            {
                FieldInfo igual = typeof(GameSeleccionJuegoScript).GetField(f.Name, Propios);
                if (igual != null && igual.FieldType == f.FieldType)
                {
                    f.SetValue(s, igual.GetValue(seleccion));
                }
            }
        }
        lenguaje.CANVAS = historia.canvas = seleccion.Canvas;
        lenguaje.CANVASTIENDA = tienda.CanvasTIENDA = new GameObject("CANVASTIENDA");
        lenguaje.CanvasHistoria = historia.CanvasHistoria = new GameObject("CanvasHistoria");
        lenguaje.BTNTIEN = seleccion.BTNMITIENDA;
        lenguaje.txtTEXTODEMO = seleccion.TEXTODEMO;
        lenguaje.BTS_L = seleccion.BTS;
        scripts.ForEach(s => Host.Rellenar(s));

        // The scene opens on the login canvas, with the other canvases and panels hidden.
        foreach (GameObject g in Campos().Select(c => c.valor).OfType<GameObject>().Distinct())
        {
            g.SetActive(g == seleccion.Canvaslogin || g == seleccion.BTNPLAY || g == seleccion.BTNHISTORIA
                || g == seleccion.BTNCARGARPARTIDA || g == seleccion.BTNMITIENDA);
        }
        scripts.ForEach(s => s.gameObject.SetActive(true));
        scripts.RemoveAll(s => s == null);
        return seleccion;
    }

    static T Agregar<T>() where T : MonoBehaviour
    {
        GameObject g = new GameObject(typeof(T).Name);
        g.SetActive(false);
        T script = g.AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    static IEnumerable<(string nombre, object valor)> Campos()
    {
        foreach (MonoBehaviour s in scripts)
        {
            foreach (FieldInfo f in s.GetType().GetFields(Propios))
            {
                object valor = f.GetValue(s);
                object[] valores = valor is Array a ? a.Cast<object>().ToArray() : new[] { valor };
                for (int i = 0; i < valores.Length; i++)
                {
                    yield return (s.GetType().Name + "." + f.Name + (valor is Array ? "[" + i + "]" : ""), valores[i]);
                }
            }
        }
    }

    static void Ejecutar(string linea)
    {
        string[] partes = linea.Split(new[] { '=' }, 2);
        string[] orden = partes[0].Trim().Split(new[] { ' ' }, 2);
        string[] nombre = orden[0].Split('.');
        MonoBehaviour script = scripts.FirstOrDefault(s => s.GetType().Name == nombre[0]);
        MethodInfo metodo = script == null || nombre.Length != 2 ? null : script.GetType().GetMethod(nombre[1]);
        if (script == null || nombre.Length != 2 || (partes.Length == 1 && metodo == null))
        {
            Console.WriteLine("? Script.Method [argument] or Script.field = text");
            return;
        }
        if (partes.Length == 2)
        {
            object campo = script.GetType().GetField(nombre[1])?.GetValue(script);
            if (campo is InputField entrada) entrada.text = partes[1].Trim();
            else if (campo is Text texto) texto.text = partes[1].Trim();
            return;
        }
        // As in the engine, an exception in a script is logged and the game goes on.
        try
        {
            object[] argumentos = metodo.GetParameters().Select(p => p.ParameterType == typeof(GameObject)
                ? new GameObject(orden.Length > 1 ? orden[1] : p.Name)
                : Convert.ChangeType(orden.Length > 1 ? orden[1] : "0", p.ParameterType)).ToArray();
            metodo.Invoke(script, BindingFlags.DoNotWrapExceptions, null, argumentos, null);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    static void Mostrar()
    {
        foreach ((string nombre, object valor) in Campos())
        {
            string estado = valor is Text t ? t.text : valor is GameObject g ? (g.activeSelf ? "shown" : "hidden")
                : valor is Button b ? (b.interactable ? "on" : "off") : null;
            if (estado != null && !(mostrado.TryGetValue(valor, out string antes) && antes == estado))
            {
                mostrado[valor] = estado;
                Console.WriteLine("  " + nombre + ": " + estado.Replace("\n", " "));
            }
        }
        Console.WriteLine("  scene: " + SceneManager.GetActiveScene().name);
    }
}
