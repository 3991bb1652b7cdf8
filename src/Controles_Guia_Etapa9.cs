/*
 * Advances four guide panels on touchpad releases and hides CANVAS when Guia4 appears. When Guia4
 * is hidden, it raises the static animacaoEnzima flag and logs a message. Only the application
 * menu leaves the scene, loading "Museu"; grip is not read here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Controles_Guia_Etapa9 : MonoBehaviour
{
    public Transform Guia1;
    public Transform Guia2;
    public Transform Guia3;
    public Transform Guia4;
    public Transform Guia5;
    public Transform CANVAS;

    private int fase;
    private int siga;
    private int animacao;
    /// <summary>
    /// Static, reset to false by Start and set true at fase 4. Other guide classes have separate
    /// fields of the same name.
    /// </summary>
    public static bool animacaoEnzima;
    private SteamVR_TrackedObject trackedObj;
    private GameObject cR;

    SteamVR_Controller.Device Controller
    {
        get { return SteamVR_Controller.Input((int)trackedObj.index); }
    }

    void Awake()
    {
        trackedObj = GetComponent<SteamVR_TrackedObject>();
    }
	
    // Use this for initialization
    void Start ()
    {
        fase = 0;
        animacaoEnzima = false;
    }
    void mudar()
    {
        fase++;
        atualizar();
    }
    void atualizar()
    {
        // Example: releases 1, 2, 3 and 4 show Guia2, Guia3, Guia4, then nothing with the flag
        // raised. Releases 5 and above leave everything unchanged.
        switch (fase)
        {
            case 1:
                Guia1.gameObject.SetActive(false);
                Guia2.gameObject.SetActive(true);
                break;
            case 2:
                Guia2.gameObject.SetActive(false);
                Guia3.gameObject.SetActive(true);
            break;
            case 3:
                Guia3.gameObject.SetActive(false);
                CANVAS.gameObject.SetActive(false);
                Guia4.gameObject.SetActive(true);
                break;
            case 4:
                Guia4.gameObject.SetActive(false);
                animacaoEnzima = true;
                Debug.Log("camera muda de posicao");
                break;
            case 5:
                break;


        }
    }

    // Update is called once per frame
    void Update ()
    {
        if (Controller.GetPressUp(SteamVR_Controller.ButtonMask.Touchpad))
        {
            mudar();
        }
        if (Controller.GetPressDown(SteamVR_Controller.ButtonMask.ApplicationMenu))
        {
            SceneManager.LoadScene("Museu");
        }
    }
}
