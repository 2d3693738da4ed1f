// Stand-in for the Unity engine: time, input, GUI, logging, PlayerPrefs, Application, WWW and the other
// engine services that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Plain fields here, unlike Unity, where deltaTime and time are read-only and advanced by
        /// the engine each frame.
        /// </summary>
        public static float deltaTime, time, timeScale = 1f;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 800 by 600, where Unity reports the real screen size.
        /// </summary>
        public static int width = 800, height = 600;
    }

    public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }

    public enum SystemLanguage { English, Portuguese, Spanish, Unknown }

    public enum LogType { Error, Log }

    public enum RuntimePlatform { Android, IPhonePlayer }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode tecla) => Host.teclas.Contains(tecla);
    }

    public static class GUI
    {
        /// <summary>
        /// The rectangle is ignored and nothing is drawn; unlike Unity, it returns true only for
        /// the label the host has set, and only once.
        /// </summary>
        public static bool Button(Rect posicion, string texto)
        {
            Host.gui.Add(texto);
            if (Host.botonGUI != texto)
            {
                return false;
            }
            Host.botonGUI = null;
            return true;
        }
    }

    public static class GUILayout
    {
        public static void Label(string texto) => Host.gui.Add(texto);
    }

    public static class Debug
    {
        public static void Log(object mensaje) => Application.Registrar(mensaje, LogType.Log);
        public static void LogError(object mensaje) => Application.Registrar(mensaje, LogType.Error);
    }

    /// <summary>Kept in a file beside the program.</summary>
    public static class PlayerPrefs
    {
        static readonly string archivo = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> valores;

        static Dictionary<string, string> Valores => valores ??= File.Exists(archivo)
            ? File.ReadAllLines(archivo).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static void SetString(string clave, string valor)
        {
            Valores[clave] = valor;
            // Every set rewrites the whole file at once, where Unity saves on PlayerPrefs.Save or
            // on quit.
            File.WriteAllLines(archivo, Valores.Select(p => p.Key + "\t" + p.Value));
        }

        public static string GetString(string clave) => Valores.TryGetValue(clave, out string v) ? v : "";
        public static void SetInt(string clave, int valor) => SetString(clave, valor.ToString());
        public static int GetInt(string clave) => int.TryParse(GetString(clave), out int v) ? v : 0;

        public static void DeleteAll()
        {
            Valores.Clear();
            File.Delete(archivo);
        }
    }

    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public static class Application
    {
        public static string version = "1.0";
        /// <summary>The phone the game runs on; the host sets it.</summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static event LogCallback logMessageReceived;

        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
        {
            "es" => SystemLanguage.Spanish,
            "pt" => SystemLanguage.Portuguese,
            "en" => SystemLanguage.English,
            _ => SystemLanguage.Unknown
        };

        public static string loadedLevelName => Host.escena;
        public static void LoadLevel(string nombre) => Host.Cargar(nombre);
        public static void Quit() => Host.cerrado = true;
        public static void OpenURL(string url) => Host.urlAbierta = url;

        internal static void Registrar(object mensaje, LogType tipo)
        {
            Console.WriteLine(mensaje);
            // The stack trace is always empty here, where Unity passes one.
            logMessageReceived?.Invoke(mensaje?.ToString(), "", tipo);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;
        public WaitForSeconds(float segundos) => this.segundos = segundos;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();
        public void AddField(string nombre, string valor) => campos.Add(new KeyValuePair<string, string>(nombre, valor));
    }

    /// <summary>A real HTTP request: GET, or POST with a form. error is set on a failed connection or an HTTP error status.</summary>
    public class WWW : IDisposable
    {
        readonly Task peticion;
        public string text = "", error;
        public bool isDone => peticion.IsCompleted;

        public WWW(string url, WWWForm form = null) => peticion = Pedir(url, form);
        /// <summary>
        /// Unlike Unity's WWW, disposing does not abort a request still under way.
        /// </summary>
        public void Dispose() { } // The request holds nothing once it has ended.

        async Task Pedir(string url, WWWForm form)
        {
            try
            {
                using HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
                HttpResponseMessage respuesta = form == null ? await cliente.GetAsync(url) : await cliente.PostAsync(url, new FormUrlEncodedContent(form.campos));
                text = await respuesta.Content.ReadAsStringAsync();
                error = respuesta.IsSuccessStatusCode ? null : (int)respuesta.StatusCode + " " + respuesta.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }

    public class AndroidJavaObject
    {
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menu) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string nombre) => Host.Cargar(nombre);
        public static void LoadScene(int indice) => Host.Cargar(Host.escenas[indice]);

        public static AsyncOperation LoadSceneAsync(string nombre)
        {
            Host.Cargar(nombre);
            return Host.carga;
        }

        public static Scene GetActiveScene() => new Scene { name = Host.escena, buildIndex = Array.IndexOf(Host.escenas, Host.escena) };
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
