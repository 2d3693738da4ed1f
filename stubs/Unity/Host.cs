// Stand-in for the Unity engine: the host's part (frame loop, coroutines, Invoke, scene loads, input),
// driven by the example and the tests in place of the engine's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal const BindingFlags Metodos = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<(float hora, Object obj)> destrucciones = new List<(float, Object)>();
        internal static readonly List<Invocacion> invocaciones = new List<Invocacion>();
        static readonly List<Rutina> rutinas = new List<Rutina>();
        internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
        internal static string botonGUI;
        internal static string[] escenas = { "" };
        internal static string escena = "";
        static string escenaPendiente;
        internal static AsyncOperation carga;
        static int cuadro;

        /// <summary>Labels and buttons that OnGUI drew in the last frame.</summary>
        public static readonly List<string> gui = new List<string>();
        public static string urlAbierta;
        public static bool cerrado;

        internal class Invocacion
        {
            public MonoBehaviour dueño;
            public string metodo;
            public float hora, repetir;
        }

        class Rutina
        {
            public MonoBehaviour dueño;
            public IEnumerator pasos;
            public int cuadro;
            public float hasta;
        }

        /// <summary>Sets the build's scene list; the first one is the active scene.</summary>
        public static void Escenas(params string[] nombres)
        {
            escenas = nombres;
            escena = nombres[0];
        }

        public static void PulsarTecla(KeyCode tecla) => teclas.Add(tecla);

        /// <summary>The GUI.Button with this label answers true in the next frame's OnGUI.</summary>
        public static void PulsarBoton(string etiqueta) => botonGUI = etiqueta;

        /// <summary>Gives each unset Inspector reference of the component a fresh object; arrays and lists get <paramref name="largo"/>.</summary>
        public static void Rellenar(Component c, int largo = 10)
        {
            foreach (FieldInfo f in c.GetType().GetFields(Metodos))
            {
                Type t = f.FieldType, elemento = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments()[0] : t;
                if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField))) || !typeof(Object).IsAssignableFrom(elemento))
                {
                    continue;
                }
                if (t == elemento)
                {
                    f.SetValue(c, Nuevo(t, f.Name));
                    continue;
                }
                IList lista = t.IsArray ? Array.CreateInstance(elemento, largo) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < largo; i++)
                {
                    if (t.IsArray) lista[i] = Nuevo(elemento, f.Name + i); else lista.Add(Nuevo(elemento, f.Name + i));
                }
                f.SetValue(c, lista);
            }
        }

        static object Nuevo(Type t, string nombre)
        {
            if (!typeof(Component).IsAssignableFrom(t))
            {
                return t == typeof(GameObject) ? new GameObject(nombre) : Activator.CreateInstance(t);
            }
            GameObject g = new GameObject(nombre);
            return t == typeof(Transform) ? g.transform : g.AddComponent(t);
        }

        /// <summary>Runs one frame of <paramref name="paso"/> seconds, scaled by Time.timeScale.</summary>
        public static void Frame(float paso = 0.02f)
        {
            cuadro++;
            gui.Clear();
            // Each frame lasts the given step, not the real time elapsed as in Unity: with the
            // default 0.02 and a timeScale of 0.5, deltaTime and the rise of Time.time are both
            // 0.01.
            Time.deltaTime = paso * Time.timeScale;
            Time.time += Time.deltaTime;
            // FixedUpdate runs exactly once per frame with the frame's step, unlike Unity, which
            // runs it zero or more times at its own fixed timestep.
            Cada("FixedUpdate");
            // Bodies move only by velocity times deltaTime, with no gravity, drag or collisions,
            // unlike Unity's 2D physics.
            foreach (Rigidbody2D r in Activos().OfType<Rigidbody2D>())
            {
                r.transform.position = r.transform.position + (Vector3)r.velocity * Time.deltaTime;
            }
            Cada("Update");
            foreach (Invocacion i in invocaciones.ToArray().Where(i => i.hora <= Time.time))
            {
                invocaciones.Remove(i);
                if (i.dueño == null)
                {
                    continue;
                }
                if (i.repetir >= 0)
                {
                    i.hora += i.repetir;
                    invocaciones.Add(i);
                }
                Proteger(() => i.dueño.Llamar(i.metodo));
            }
            foreach (Rutina r in rutinas.ToArray())
            {
                if (r.dueño == null || !r.dueño.gameObject.activeSelf)
                {
                    rutinas.Remove(r);
                }
                else if (Lista(r))
                {
                    Avanzar(r);
                }
            }
            Cada("OnGUI");
            foreach (var d in destrucciones.ToArray().Where(d => d.hora <= Time.time))
            {
                destrucciones.Remove(d);
                Destruir(d.obj);
            }
            botonGUI = null;
            teclas.Clear();
            // Loading a scene only destroys the objects not kept and renames the active scene;
            // unlike Unity, it makes none of the new scene's objects, so the caller has to build
            // them.
            if (escenaPendiente != null)
            {
                foreach (GameObject o in objetos.Where(o => !o.persistente).ToArray())
                {
                    Destruir(o);
                }
                escena = escenaPendiente;
                escenaPendiente = null;
                carga.isDone = true;
            }
        }

        static IEnumerable<Component> Activos() => objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes).ToArray();

        static void Cada(string metodo)
        {
            foreach (MonoBehaviour m in Activos().OfType<MonoBehaviour>())
            {
                if (!m.enabled || m.destruido || !m.gameObject.activeSelf)
                {
                    continue;
                }
                if (!m.iniciado)
                {
                    m.iniciado = true;
                    Proteger(() => m.Llamar("Start"));
                }
                Proteger(() => m.Llamar(metodo));
            }
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        static void Proteger(Action accion)
        {
            try
            {
                accion();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        internal static void Iniciar(MonoBehaviour dueño, IEnumerator pasos)
        {
            Rutina r = new Rutina { dueño = dueño, pasos = pasos };
            rutinas.Add(r);
            Avanzar(r);
        }

        static void Avanzar(Rutina r)
        {
            bool sigue = false;
            Proteger(() => sigue = r.pasos.MoveNext());
            if (!sigue)
            {
                rutinas.Remove(r);
                return;
            }
            r.cuadro = cuadro;
            if (r.pasos.Current is WaitForSeconds w)
            {
                r.hasta = Time.time + w.segundos;
            }
        }

        static bool Lista(Rutina r)
        {
            switch (r.pasos.Current)
            {
                case null: return r.cuadro < cuadro;
                case WaitForSeconds _: return Time.time >= r.hasta;
                case WWW w: return w.isDone;
                case AsyncOperation a: return a.isDone;
                // Any other yielded value counts as ready, so a yielded Coroutine is not waited
                // on, unlike Unity, which resumes only after that coroutine ends.
                default: return true;
            }
        }

        internal static void Cargar(string nombre)
        {
            escenaPendiente = nombre;
            carga = new AsyncOperation();
        }

        internal static void Destruir(Object obj)
        {
            if (obj is GameObject g)
            {
                objetos.Remove(g);
                g.componentes.ForEach(c => c.destruido = true);
            }
            else if (obj is Component c)
            {
                c.gameObject.componentes.Remove(c);
            }
            obj.destruido = true;
        }

        /// <summary>Ends everything between runs: objects, timers, routines, input, scene and PlayerPrefs.</summary>
        public static void Limpiar()
        {
            objetos.ToList().ForEach(Destruir);
            destrucciones.Clear();
            invocaciones.Clear();
            rutinas.Clear();
            teclas.Clear();
            botonGUI = escenaPendiente = urlAbierta = null;
            cerrado = false;
            escena = escenas[0];
            Time.timeScale = 1f;
            Time.time = 0f;
            PlayerPrefs.DeleteAll();
        }
    }
}
