/*
 * Builds the first stage's objects and a right-hand controller by hand, then drives them through
 * the frame loop. It runs one frame so each script gets its Start, then delivers a collision of
 * the glucose with the ATP, and runs frames until the glucose's Animator has recorded a state.
 * Four touchpad clicks and a held grip follow. It ends by printing the recorded states, which
 * panels are shown and which scenes were asked for.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine's part for the first stage: builds what its scene holds, delivers the
/// glucose's collision, runs frames and works the controller.
/// </summary>
public static class Program
{
    public static readonly Vector3 origem = new Vector3(0f, 0f, 0f);

    public static Transform Objeto(string nome, Vector3 posicao, bool ativo)
    {
        GameObject objeto = new GameObject(nome);
        objeto.transform.position = posicao;
        objeto.SetActive(ativo);
        return objeto.transform;
    }

    /// <summary>
    /// The ATP and what it moves: the phosphate 2 units from its target, the enzyme beside it.
    /// </summary>
    public static Etapa1 MontarEtapa1()
    {
        // Awake runs inside AddComponent while every field below is still null. The fields are all
        // filled before the first Quadro, so Start sees them.
        Etapa1 atp = new GameObject("ATP").AddComponent<Etapa1>();
        atp.RadicalFosfato = Objeto("RadicalFosfato", new Vector3(0f, 1f, 0f), true);
        atp.Nome = Objeto("Nome", origem, true);
        atp.Nome.gameObject.AddComponent<Animator>();
        // Starts 1 unit from AlvoRetorno_Enz3 at (3,0,0) and √5 ≈ 2.24 from AlvoGlicose2 at
        // (1,0,2); the Etapa1 test measures the enzyme's moves against these points.
        atp.Hexoquinase = Objeto("Hexoquinase", new Vector3(2f, 0f, 0f), true);
        atp.Selecionar = Objeto("Selecionar", origem, false);
        atp.AlvoGlicose = Objeto("AlvoGlicose", new Vector3(0f, 1f, 2f), true);
        atp.AlvoGlicose2 = Objeto("AlvoGlicose2", new Vector3(1f, 0f, 2f), true);
        atp.AlvoRetorno_Enz3 = Objeto("AlvoRetorno_Enz3", new Vector3(3f, 0f, 0f), true);
        atp.Glicose = Objeto("Glicose", new Vector3(0f, 0f, 2f), true);
        atp.Glicose.gameObject.AddComponent<Rigidbody>();
        atp.Glicose.gameObject.AddComponent<Animator>();
        atp.NomeGlicose = Objeto("NomeGlicose", origem, true);
        atp.NomeGlicose.gameObject.AddComponent<Animator>();
        atp.NomeGlicose6fosfato = Objeto("NomeGlicose6fosfato", origem, false);
        atp.NomeADP = Objeto("NomeADP", origem, false);
        atp.velocidade = 1f;
        return atp;
    }

    public static Controles_Guia MontarControle()
    {
        GameObject controle = new GameObject("Controller (right)");
        // Index 1 matches the device that Main and the tests press through
        // SteamVR_Controller.Input(1).
        controle.AddComponent<SteamVR_TrackedObject>().index = 1;
        Controles_Guia guia = controle.AddComponent<Controles_Guia>();
        guia.Guia1 = Objeto("Guia1", origem, true);
        guia.Guia2 = Objeto("Guia2", origem, false);
        guia.Guia3 = Objeto("Guia3", origem, false);
        guia.Guia4 = Objeto("Guia4", origem, false);
        guia.CANVAS = Objeto("CANVAS", origem, true);
        return guia;
    }

    public static int Main()
    {
        Etapa1 atp = MontarEtapa1();
        Animator animacaoGlicose = atp.Glicose.GetComponent<Animator>();
        Controles_Guia guia = MontarControle();
        // Input creates the device on first request and returns that same one afterwards, so
        // buttons held here are the ones the controller reads.
        SteamVR_Controller.Device dispositivo = SteamVR_Controller.Input(1);

        // The physics hits only after every script has had its Start.
        Motor.Quadro(0.1f);
        Motor.Colidir(atp.gameObject, atp.Glicose.gameObject);
        // At 0.1 s a frame, the cap of 1000 frames bounds the wait at 100 simulated seconds if the
        // glucose never plays a state.
        for (int i = 0; i < 1000 && animacaoGlicose.tocados.Count == 0; i++)
        {
            Motor.Quadro(0.1f);
        }

        for (int i = 0; i < 4; i++)
        {
            // Each pair of frames gives one press-down and one press-up. FimDoQuadro copies held
            // buttons into anteriores at each frame's end, so the held frame is the first one seen
            // and the next frame is the first after release.
            dispositivo.Segurar(SteamVR_Controller.ButtonMask.Touchpad);
            Motor.Quadro(0.1f);
            dispositivo.Soltar(SteamVR_Controller.ButtonMask.Touchpad);
            Motor.Quadro(0.1f);
        }
        dispositivo.Segurar(SteamVR_Controller.ButtonMask.Grip);
        Motor.Quadro(0.1f);

        Console.WriteLine();
        Console.WriteLine("Glicose tocou: " + string.Join(", ", animacaoGlicose.tocados));
        foreach (Transform painel in new[] { guia.Guia1, guia.Guia2, guia.Guia3, guia.Guia4, guia.CANVAS })
        {
            Console.WriteLine(painel.gameObject.name + (painel.gameObject.activeSelf ? " mostrado" : " oculto"));
        }
        Console.WriteLine("Cena pedida: " + string.Join(", ", SceneManager.cenasPedidas));
        return 0;
    }
}
