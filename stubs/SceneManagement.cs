// Stand-in for Unity's scene loading and UI slider, which can't run here. There are no scenes to
// open: the scenes asked for are kept, by name or build index, for the host to read.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<string> cenasPedidas = new List<string>();
        public static readonly List<int> indicesPedidos = new List<int>();
        private static readonly List<AsyncOperation> carregando = new List<AsyncOperation>();

        public static void LoadScene(string sceneName)
        {
            cenasPedidas.Add(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            indicesPedidos.Add(sceneBuildIndex);
            AsyncOperation operacao = new AsyncOperation();
            carregando.Add(operacao);
            return operacao;
        }

        internal static void Avancar()
        {
            foreach (AsyncOperation operacao in carregando)
            {
                operacao.Subir();
            }
            carregando.RemoveAll(operacao => operacao.isDone);
        }

        internal static void Limpar()
        {
            cenasPedidas.Clear();
            indicesPedidos.Clear();
            carregando.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }
}
