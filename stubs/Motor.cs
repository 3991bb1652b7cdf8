// Stand-in for the Unity engine's player loop, which can't run here: the host builds the objects
// a scene would hold, runs frames, and delivers what the physics would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Motor
    {
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        private static readonly List<Rotina> rotinas = new List<Rotina>();
        private static int quadro;
        private static double tempo;

        internal class Rotina
        {
            internal readonly IEnumerator corpo;
            internal int quadro;
            internal double ate;

            internal Rotina(IEnumerator corpo)
            {
                this.corpo = corpo;
            }
        }

        /// <summary>
        /// One frame: Start for scripts that have not had it, Update on every script of an active
        /// GameObject, then each coroutine whose wait is over goes on.
        /// </summary>
        public static void Quadro(float deltaTime)
        {
            quadro++;
            tempo += deltaTime;
            Time.deltaTime = deltaTime;
            SceneManager.Avancar();
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject objeto in objetos.ToArray())
            {
                if (objeto.activeSelf)
                {
                    foreach (Component c in objeto.componentes)
                    {
                        if (c is MonoBehaviour)
                        {
                            scripts.Add((MonoBehaviour)c);
                        }
                    }
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.iniciado)
                {
                    script.iniciado = true;
                    Chamar(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                Chamar(script, "Update");
            }
            foreach (Rotina rotina in rotinas.ToArray())
            {
                if (rotina.quadro < quadro && tempo >= rotina.ate)
                {
                    Continuar(rotina);
                }
            }
            SteamVR_Controller.FimDoQuadro();
        }

        public static void Quadros(int quantos, float deltaTime)
        {
            for (int i = 0; i < quantos; i++)
            {
                Quadro(deltaTime);
            }
        }

        /// <summary>
        /// What the physics does when other hits alvo: OnCollisionEnter on alvo's scripts.
        /// </summary>
        public static void Colidir(GameObject alvo, GameObject outro)
        {
            Enviar(alvo, "OnCollisionEnter", new Collision(outro));
        }

        /// <summary>
        /// What the physics does when a collider enters alvo's trigger: OnTriggerEnter on its
        /// scripts.
        /// </summary>
        public static void Disparar(GameObject alvo, Collider outro)
        {
            Enviar(alvo, "OnTriggerEnter", outro);
        }

        /// <summary>
        /// Forgets every object, coroutine, scene asked for and controller.
        /// </summary>
        public static void Limpar()
        {
            objetos.Clear();
            rotinas.Clear();
            quadro = 0;
            tempo = 0;
            Time.deltaTime = 0f;
            SceneManager.Limpar();
            SteamVR_Controller.Limpar();
        }

        internal static void Continuar(Rotina rotina)
        {
            rotinas.Remove(rotina);
            if (rotina.corpo.MoveNext())
            {
                WaitForSeconds espera = rotina.corpo.Current as WaitForSeconds;
                rotina.quadro = quadro;
                rotina.ate = espera == null ? tempo : tempo + espera.segundos;
                rotinas.Add(rotina);
            }
        }

        private static void Enviar(GameObject alvo, string mensagem, object argumento)
        {
            foreach (Component c in alvo.componentes.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Chamar(c, mensagem, argumento);
                }
            }
        }

        /// <summary>
        /// Finds the method by name, private or not, as the engine does; a script without it is
        /// skipped.
        /// </summary>
        internal static void Chamar(object script, string nome, params object[] argumentos)
        {
            MethodInfo metodo = script.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (metodo == null)
            {
                return;
            }
            try
            {
                metodo.Invoke(script, metodo.GetParameters().Length == 0 ? null : argumentos);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
