// Stand-in for the Unity engine: scene objects, components and behaviours, as the game's scripts use them.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destruido;

        /// <summary>
        /// Unlike Unity, the rotation is ignored and only a GameObject can be copied; its
        /// components are shallow copies that share whatever objects the original's fields point
        /// to.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject origen = original as GameObject;
            GameObject copia = new GameObject(origen.name + "(Clone)", false) { tag = origen.tag };
            foreach (Component c in origen.componentes)
            {
                copia.Agregar(c.Clonar());
            }
            copia.transform = copia.GetComponent<Transform>();
            copia.transform.position = position;
            copia.SetActive(origen.activeSelf);
            return copia as T;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (t > 0f)
            {
                Host.destrucciones.Add((Time.time + t, obj));
            }
            else
            {
                Host.Destruir(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as GameObject) ?? ((Component)target).gameObject).persistente = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes).OfType<T>().FirstOrDefault();
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = a is null || a.destruido, bNulo = b is null || b.destruido;
            return aNulo || bNulo ? aNulo && bNulo : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object obj && this == obj;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool persistente;
        bool activo;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name = "GameObject") : this(name, true)
        {
            transform = AddComponent<Transform>();
        }

        internal GameObject(string name, bool activo)
        {
            this.name = name;
            this.activo = activo;
            Host.objetos.Add(this);
        }

        public bool activeSelf => activo && !destruido;

        public void SetActive(bool valor)
        {
            if (activo == valor)
            {
                return;
            }
            activo = valor;
            // Deactivating calls no OnDisable here, unlike Unity.
            if (valor)
            {
                foreach (MonoBehaviour m in componentes.OfType<MonoBehaviour>().ToArray())
                {
                    m.Activar();
                }
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type tipo)
        {
            Component c = (Component)Activator.CreateInstance(tipo);
            Agregar(c);
            return c;
        }

        internal void Agregar(Component c)
        {
            c.gameObject = this;
            componentes.Add(c);
            if (activo && c is MonoBehaviour m)
            {
                m.Activar();
            }
        }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        public bool CompareTag(string t) => tag == t;

        public static GameObject FindGameObjectWithTag(string tag) => Host.objetos.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        /// <summary>Calls the named method, private ones included, on every component that has it.</summary>
        public void SendMessage(string metodo, object valor = null)
        {
            // A method that no component has is skipped silently, where Unity's default logs an
            // error for a message with no receiver.
            foreach (Component c in componentes.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(metodo, Host.Metodos);
                m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { valor }, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string t) => gameObject.CompareTag(t);

        internal Component Clonar()
        {
            Component c = (Component)MemberwiseClone();
            if (c is MonoBehaviour m)
            {
                m.despierto = m.iniciado = false;
            }
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public void Translate(Vector3 traslacion) => position = position + traslacion;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public sealed class Coroutine
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, iniciado;

        public Coroutine StartCoroutine(IEnumerator rutina)
        {
            Host.Iniciar(this, rutina);
            return new Coroutine();
        }

        public void Invoke(string metodo, float tiempo) => InvokeRepeating(metodo, tiempo, -1f);

        public void InvokeRepeating(string metodo, float tiempo, float repetir)
        {
            Host.invocaciones.Add(new Host.Invocacion { dueño = this, metodo = metodo, hora = Time.time + tiempo, repetir = repetir });
        }

        public static void print(object mensaje) => Debug.Log(mensaje);

        internal void Activar()
        {
            if (!despierto)
            {
                despierto = true;
                Llamar("Awake");
            }
            if (enabled && !destruido)
            {
                Llamar("OnEnable");
            }
        }

        internal void Llamar(string metodo)
        {
            MethodInfo m = GetType().GetMethod(metodo, Host.Metodos, null, Type.EmptyTypes, null);
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
