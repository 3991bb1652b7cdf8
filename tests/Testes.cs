/*
 * Runs each scene script through the frame loop and checks what a scene would show: which objects
 * are active, which Animator states were played and which scenes were asked for. Each test starts
 * from the reset in Cena's constructor, builds its objects by hand and presses buttons on device 1
 * between frames. The theories pass script types and field names as data, so components are added
 * and fields filled through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Testes : Cena
{
    [Fact]
    public void Celula_mostra_a_celula_ou_uma_so_parte()
    {
        Celula_Completa celula = new GameObject("Celula").AddComponent<Celula_Completa>();
        string[] nomes = { "Componentes_Celula", "Destaque_Complexo_Goldi", "Destaque_Nucleo", "Destaque_Reticulo_liso",
            "Destaque_Reticulo_rugoso", "Destaque_Mitocondria", "Destaque_Rubossomos", "Destaque_Centriolos", "Destaque_Lisossomos" };
        Transform[] partes = nomes.Select(nome => Monte(typeof(Celula_Completa), celula, nome, true)).ToArray();
        // For 0 through 8, exactly one of the nine parts may stay shown, the one at that index;
        // Assert.Single fails on none or on several.
        for (int elemento = 0; elemento <= 8; elemento++)
        {
            celula.DestaqueElemento(elemento);
            Assert.Equal(nomes[elemento], Assert.Single(partes, parte => parte.gameObject.activeSelf).gameObject.name);
        }
        // Indexes outside 0..8 are expected to change nothing, so the part shown for 8 stays the
        // only one.
        celula.DestaqueElemento(9);
        celula.DestaqueElemento(-1);
        Assert.Equal("Destaque_Lisossomos", Assert.Single(partes, parte => parte.gameObject.activeSelf).gameObject.name);
    }

    [Theory]
    [InlineData(typeof(ChangeScene), "Museu")]
    [InlineData(typeof(ChangeScene2), "MenuPrincipal")]
    public void Menu_pede_a_cena_uma_vez_por_aperto(Type tipo, string cena)
    {
        Controle(tipo);
        dispositivo.Segurar(SteamVR_Controller.ButtonMask.ApplicationMenu);
        // Held for five frames, the button is a press-down only on the first, since FimDoQuadro
        // then copies it into anteriores; one scene request is expected.
        Motor.Quadros(5, dt);
        Assert.Equal(new[] { cena }, SceneManager.cenasPedidas);
        dispositivo.Soltar(SteamVR_Controller.ButtonMask.ApplicationMenu);
        // This frame with the button up clears anteriores. Without it, the Segurar in Clicar would
        // not count as a new press and the second request would not come.
        Motor.Quadro(dt);
        Clicar(SteamVR_Controller.ButtonMask.ApplicationMenu);
        Assert.Equal(new[] { cena, cena }, SceneManager.cenasPedidas);
    }

    [Fact]
    public void Barra_segue_o_carregamento_da_cena()
    {
        ClickToLoadAsync carregar = new GameObject("Menu").AddComponent<ClickToLoadAsync>();
        carregar.loadingImage = Objeto("Carregando", false).gameObject;
        carregar.loadingBar = new GameObject("Barra").AddComponent<Slider>();
        carregar.ClickAsync(3);
        Assert.True(carregar.loadingImage.activeSelf);
        Assert.Equal(new[] { 3 }, SceneManager.indicesPedidos);
        // SceneManager.Avancar at the start of each Quadro raises progress by 0.25, so it is 0.25
        // after this frame and 0.5 after the next. The bar is expected strictly inside 0..1 and
        // rising.
        Motor.Quadro(dt);
        float antes = carregar.loadingBar.value;
        Motor.Quadro(dt);
        Assert.InRange(antes, 0.01f, 0.99f);
        Assert.True(carregar.loadingBar.value > antes);
    }

    [Theory]
    [InlineData(typeof(Controles_Movimentacao), SteamVR_Controller.ButtonMask.Touchpad)]
    [InlineData(typeof(Controle_MovimentacaoEt2), SteamVR_Controller.ButtonMask.Trigger)]
    public void Voa_para_onde_a_cabeca_olha_com_o_botao_seguro(Type tipo, ulong botao)
    {
        object voo = Controle(tipo);
        Transform rig = Objeto("CameraRig", true);
        Transform cabeca = Objeto("Camera (eye)", true);
        // A 90° yaw turns the head's forward from (0,0,1) to (1,0,0), so flight is expected along
        // x.
        cabeca.Rotate(new Vector3(0f, 90f, 0f));
        // The rig's own turn must not bend the flight: the gaze is a world direction.
        rig.Rotate(new Vector3(0f, 90f, 0f));
        Campo(tipo, "velocity").SetValue(voo, 0.5f);
        Campo(tipo, "cameraRigTransform").SetValue(voo, rig);
        Campo(tipo, "headTransform").SetValue(voo, cabeca);
        Motor.Quadros(3, dt);
        Assert.Equal(0f, rig.position.x);
        dispositivo.Segurar(botao);
        Motor.Quadros(2, dt);
        dispositivo.Soltar(botao);
        Motor.Quadros(3, dt);
        // Two held frames at velocity 0.5 are expected to add exactly 1 on x, which is 0.5 per
        // held frame with dt 0.1 not scaling it. The three frames after release must add nothing.
        Assert.Equal(1f, rig.position.x, 3);
        Assert.Equal(0f, rig.position.z, 3);
    }

    /// <summary>
    /// paineis: how many Guia panels the switch walks; canvas: the step that hides CANVAS; flag:
    /// the step that raises animacaoEnzima (0: none); grip: the stage the grip asks for.
    /// </summary>
    [Theory]
    [InlineData(typeof(Controles_Guia), 4, 3, 0, "Etapa2")]
    [InlineData(typeof(Controles_GuiaEt02), 3, 3, 4, "Etapa3")]
    [InlineData(typeof(Controle_Guia_Etapa2), 4, 3, 0, "Etapa4")]
    [InlineData(typeof(Controles_Guia_Etapa3), 3, 2, 3, "Etapa5")]
    [InlineData(typeof(Controles_Guia_Etapa5), 4, 3, 4, "Etapa6")]
    [InlineData(typeof(Controles_Guia_Etapa6), 3, 3, 0, "Etapa7")]
    [InlineData(typeof(Controles_Guia_Etapa7), 3, 3, 0, "Etapa8")]
    [InlineData(typeof(controles_Guia_Etapa8), 4, 3, 4, "Etapa8.2")]
    [InlineData(typeof(controle_etapa_8_1), 4, 3, 4, "Etapa9")]
    [InlineData(typeof(Controles_Guia_Etapa9), 4, 3, 4, null)]
    public void Guia_anda_com_o_touchpad_e_muda_de_etapa(Type tipo, int paineis, int canvas, int flag, string grip)
    {
        object guia = Controle(tipo);
        // Guia1..Guia5 are kept only where the type has the field. The index from Select after
        // Where counts kept fields, so only the first kept panel starts shown.
        Transform[] guias = Enumerable.Range(1, 5).Select(i => "Guia" + i).Where(campo => Campo(tipo, campo) != null)
            .Select((campo, i) => Monte(tipo, guia, campo, i == 0)).ToArray();
        Transform canvasGuia = Monte(tipo, guia, "CANVAS", true);
        // The flag is static and Motor.Limpar doesn't reset it, so a value left by an earlier test
        // is cleared; types without the field are skipped.
        Campo(tipo, "animacaoEnzima")?.SetValue(null, false);
        Motor.Quadro(dt);
        for (int passo = 1; passo <= 6; passo++)
        {
            Clicar(SteamVR_Controller.ButtonMask.Touchpad);
            for (int i = 1; i <= guias.Length; i++)
            {
                // After click passo, only panel passo+1 is shown, and none once that passes
                // paineis. With paineis 3, click 2 shows Guia3 and click 3 leaves every panel
                // hidden.
                Assert.Equal(i == passo + 1 && i <= paineis, guias[i - 1].gameObject.activeSelf);
            }
            // CANVAS stays shown while passo < canvas: with canvas 3 it is hidden from the third
            // click on.
            Assert.Equal(passo < canvas, canvasGuia.gameObject.activeSelf);
            // A missing field reads as false, which matches rows with flag 0.
            Assert.Equal(flag > 0 && passo >= flag, Campo(tipo, "animacaoEnzima")?.GetValue(null) ?? false);
        }
        Assert.Empty(SceneManager.cenasPedidas);
        // The six touchpad clicks asked for no scene. The grip must ask for exactly the row's
        // stage, or for none when grip is null, and the menu then asks for Museu.
        Clicar(SteamVR_Controller.ButtonMask.Grip);
        Assert.Equal(grip == null ? new string[0] : new[] { grip }, SceneManager.cenasPedidas);
        Clicar(SteamVR_Controller.ButtonMask.ApplicationMenu);
        Assert.Equal("Museu", SceneManager.cenasPedidas.Last());
    }

    [Fact]
    public void Etapa1_a_glicose_recebe_o_fosfato()
    {
        Etapa1 atp = Program.MontarEtapa1();
        Motor.Quadro(dt);
        Motor.Colidir(atp.gameObject, atp.Glicose.gameObject);
        Assert.True(Etapa1.animacaoEnzima);
        Assert.True(atp.Glicose.GetComponent<Rigidbody>().isKinematic);
        Assert.False(atp.Selecionar.gameObject.activeSelf);
        Motor.Quadro(dt);
        Assert.True(atp.NomeADP.gameObject.activeSelf);
        // After one frame the enzyme must be nearer AlvoGlicose2 at (1,0,2) than its start (2,0,0)
        // was, which is √5 ≈ 2.24 away.
        Assert.True(Vector3.Distance(atp.Hexoquinase.position, atp.AlvoGlicose2.position) < Vector3.Distance(new Vector3(2f, 0f, 0f), atp.AlvoGlicose2.position));
        // Thirty seconds is 300 frames of 0.1 s, by which every move and timed step is expected to
        // be over.
        Segundos(30f);
        Assert.True(Vector3.Distance(atp.RadicalFosfato.position, atp.AlvoGlicose.position) < 0.1f);
        Assert.True(Vector3.Distance(atp.Hexoquinase.position, atp.AlvoRetorno_Enz3.position) < 0.1f);
        Assert.Equal(new[] { "E1_Animacao_Glicose" }, atp.Glicose.GetComponent<Animator>().tocados);
        Assert.True(atp.NomeGlicose6fosfato.gameObject.activeSelf);
        Assert.False(Etapa1.animacaoEnzima);
    }

    [Fact]
    public void Etapa1_outro_corpo_so_mostra_o_nome_do_ATP()
    {
        Etapa1 atp = Program.MontarEtapa1();
        Motor.Quadro(dt);
        // The hand carries no scripts; it differs from the glucose only as the body that hits the
        // ATP.
        Motor.Colidir(atp.gameObject, Objeto("Mao", true).gameObject);
        Segundos(1f);
        Assert.Equal(new[] { "Nome_ATP" }, atp.Nome.GetComponent<Animator>().tocados);
        Assert.True(atp.Selecionar.gameObject.activeSelf);
        Assert.Equal(1f, atp.RadicalFosfato.position.y);
        Assert.Empty(atp.NomeGlicose.GetComponent<Animator>().tocados);
        Assert.False(Etapa1.animacaoEnzima);
    }

    [Theory]
    [InlineData(typeof(Controles_Guia_Etapa5), typeof(script_Etapa5), new[] { "DHAF" }, "Didroxiacetonafosfato",
        new[] { "DiHidrox_Name" }, new[] { "Gliceraldeido_Name" }, 3f, 9f)]
    [InlineData(typeof(controles_Guia_Etapa8), typeof(script_Etapa8), new[] { "DAF", "DAF2" }, "DAF_Animation",
        new[] { "NomeFosfoglicerato", "NomeFosfoglicerato2" }, new[] { "Nome2Fosfo", "Nome2Fosfo2" }, 3f, 8f)]
    [InlineData(typeof(controle_etapa_8_1), typeof(script_Etapa9), new[] { "DAF", "DAF2" }, "DAF_Animation2",
        new[] { "Nome2Fosfo", "Nome2Fosfo2" }, new[] { "NomeFosfoetanol", "NomeFosfoetanol2" }, 3f, 7f)]
    [InlineData(typeof(Controles_Guia_Etapa9), typeof(script_EtapaNova), new[] { "Estrutura" }, "EtapaNova_Animation",
        new[] { "Nome_NADH", "Nome_Piruvato" }, new[] { "Nome_Lactato", "Nome_NAD" }, 4f, 14f)]
    public void Reacao_comeca_pelo_flag_do_guia(Type tipoGuia, Type tipo, string[] estruturas, string animacao,
        string[] antigos, string[] novos, float sec, float sec2)
    {
        object guia = Controle(tipoGuia);
        foreach (string campo in new[] { "Guia1", "Guia2", "Guia3", "Guia4", "CANVAS" })
        {
            Monte(tipoGuia, guia, campo, true);
        }
        FieldInfo flag = Campo(tipoGuia, "animacaoEnzima");
        flag.SetValue(null, false);
        object reacao = Adicionar(new GameObject("Reacao"), tipo);
        Animator[] animadores = estruturas.Select(campo => Monte(tipo, reacao, campo, true).gameObject.AddComponent<Animator>()).ToArray();
        Transform[] nomesAntigos = antigos.Select(campo => Monte(tipo, reacao, campo, true)).ToArray();
        Transform[] nomesNovos = novos.Select(campo => Monte(tipo, reacao, campo, false)).ToArray();
        Motor.Quadro(dt);
        // Before each of the four clicks no structure animation has played, so the reaction is
        // expected to start only after the fourth.
        for (int i = 0; i < 4; i++)
        {
            Assert.Empty(animadores[0].tocados);
            Clicar(SteamVR_Controller.ButtonMask.Touchpad);
        }
        Assert.All(animadores, animador => Assert.Equal(animacao, animador.tocados.Last()));
        // sec and sec2 count from the fourth click and are checked half a second either side. In
        // the script_Etapa5 row, after 2.5 s (25 frames) the old names and flag are still up. At
        // 3.5 s they are hidden and the flag is down. At 8.5 s the new names are still hidden, and
        // at 9.5 s they are shown.
        Segundos(sec - 0.5f);
        Assert.All(nomesAntigos, nome => Assert.True(nome.gameObject.activeSelf));
        Assert.True((bool)flag.GetValue(null));
        Segundos(1f);
        Assert.All(nomesAntigos, nome => Assert.False(nome.gameObject.activeSelf));
        Assert.False((bool)flag.GetValue(null));
        Segundos(sec2 - sec - 1f);
        Assert.All(nomesNovos, nome => Assert.False(nome.gameObject.activeSelf));
        Segundos(1f);
        Assert.All(nomesNovos, nome => Assert.True(nome.gameObject.activeSelf));
    }

    [Fact]
    public void Modelos_orbitam_e_giram()
    {
        Script orbita = Objeto("Modelo", true).gameObject.AddComponent<Script>();
        // The expected end (0,0,-1) is (1,0,0) turned 90° about y around the centre at the origin,
        // over two frames of 0.5 s.
        orbita.transform.position = new Vector3(1f, 0f, 0f);
        orbita.rotateAroundWho = Objeto("Centro", true).gameObject;
        orbita.translation = new Vector3(0f, 1f, 0f);
        orbita.translation_velocity = 45f;
        orbita.rotation = new Vector3(45f, 0f, 0f);
        SimpleRotate gira = Objeto("Enzima", true).gameObject.AddComponent<SimpleRotate>();
        gira.speed = new Vector3(0f, 90f, 0f);
        Motor.Quadros(2, 0.5f);
        Assert.Equal(0f, orbita.transform.position.x, 3);
        Assert.Equal(-1f, orbita.transform.position.z, 3);
        // Forward (0,-1,0) is (0,0,1) pitched 90° about x, and turns about y leave that direction
        // unchanged. The enzyme's forward (1,0,0) is a 90° turn about y.
        Assert.Equal(-1f, orbita.transform.forward.y, 3);
        Assert.Equal(1f, gira.transform.forward.x, 3);
    }
}
