using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static flags and the engine's stand-in keeps global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What each test needs of the host: a clean engine, the objects a scene holds, and a hand on the
/// controller.
/// </summary>
public abstract class Cena
{
    protected const float dt = 0.1f;
    protected readonly SteamVR_Controller.Device dispositivo;

    protected Cena()
    {
        Motor.Limpar();
        dispositivo = SteamVR_Controller.Input(1);
    }

    protected static Transform Objeto(string nome, bool ativo)
    {
        return Program.Objeto(nome, Program.origem, ativo);
    }

    /// <summary>
    /// A controller carrying the script tipo, as a scene attaches it by name.
    /// </summary>
    protected static object Controle(Type tipo)
    {
        GameObject controle = new GameObject("Controller");
        controle.AddComponent<SteamVR_TrackedObject>().index = 1;
        return Adicionar(controle, tipo);
    }

    protected static object Adicionar(GameObject objeto, Type tipo)
    {
        return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(objeto, null);
    }

    /// <summary>
    /// A new object named after the script's field campo, put in that field.
    /// </summary>
    protected static Transform Monte(Type tipo, object script, string campo, bool ativo)
    {
        Transform objeto = Objeto(campo, ativo);
        Campo(tipo, campo).SetValue(script, objeto);
        return objeto;
    }

    protected static FieldInfo Campo(Type tipo, string nome)
    {
        return tipo.GetField(nome, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
    }

    /// <summary>
    /// Holds the button for a frame, then lets go of it for a frame.
    /// </summary>
    protected void Clicar(ulong botao)
    {
        dispositivo.Segurar(botao);
        Motor.Quadro(dt);
        dispositivo.Soltar(botao);
        Motor.Quadro(dt);
    }

    protected static void Segundos(float segundos)
    {
        Motor.Quadros((int)Math.Round(segundos / dt), dt);
    }
}
