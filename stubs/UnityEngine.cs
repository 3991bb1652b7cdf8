// Stand-in for the Unity engine's scripting types, which can't run here: only the members that
// the scripts in src/ call, plus what a host needs to drive them (see Motor.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using Numerico = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        // t is clamped to 0..1, so a step never overshoots the target.
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        internal Numerico.Vector3 Numerico()
        {
            return new Numerico.Vector3(x, y, z);
        }

        internal static Vector3 De(Numerico.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; }
        internal readonly List<Component> componentes = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Motor.objetos.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// A script's Awake runs here, before the host fills its fields.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            if (componente is MonoBehaviour)
            {
                Motor.Chamar(componente, "Awake");
            }
            return componente;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in componentes)
            {
                if (c is T)
                {
                    return (T)c;
                }
            }
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        public Vector3 position;
        private Numerico.Quaternion rotacao = Numerico.Quaternion.Identity;

        public Vector3 forward
        {
            get { return Girar(new Vector3(0f, 0f, 1f)); }
        }

        /// <summary>
        /// Moves along the world's axes, or along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + (relativeTo == Space.World ? translation : Girar(translation));
        }

        /// <summary>
        /// Turns about the object's own axes: z, then x, then y, in degrees.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            rotacao = rotacao * Numerico.Quaternion.CreateFromYawPitchRoll(Radianos(eulers.y), Radianos(eulers.x), Radianos(eulers.z));
        }

        /// <summary>
        /// Turns angle degrees about a world axis through point, which moves and turns the object.
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Numerico.Quaternion giro = Numerico.Quaternion.CreateFromAxisAngle(Numerico.Vector3.Normalize(axis.Numerico()), Radianos(angle));
            position = point + Vector3.De(Numerico.Vector3.Transform((position - point).Numerico(), giro));
            rotacao = giro * rotacao;
        }

        private Vector3 Girar(Vector3 v)
        {
            return Vector3.De(Numerico.Vector3.Transform(v.Numerico(), rotacao));
        }

        private static float Radianos(float graus)
        {
            return graus * MathF.PI / 180f;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool iniciado;

        /// <summary>
        /// Runs the routine up to its first yield now; the frame loop goes on with it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Motor.Continuar(new Motor.Rotina(routine));
        }
    }

    /// <summary>
    /// Plays nothing: it keeps the states asked for, last one last, for the host to read.
    /// </summary>
    public class Animator : Component
    {
        public readonly List<string> tocados = new List<string>();

        public void Play(string stateName)
        {
            tocados.Add(stateName);
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; private set; }

        internal Collision(GameObject outro)
        {
            gameObject = outro;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;

        public WaitForSeconds(float seconds)
        {
            segundos = seconds;
        }
    }

    /// <summary>
    /// There is nothing to load: progress climbs a quarter each frame until it is done.
    /// </summary>
    public class AsyncOperation
    {
        public float progress { get; private set; }

        public bool isDone
        {
            get { return progress >= 1f; }
        }

        internal void Subir()
        {
            progress = Math.Min(1f, progress + 0.25f);
        }
    }
}
