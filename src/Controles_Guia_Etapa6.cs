/*
 * Advances three guide panels with touchpad releases on the tracked SteamVR controller. Grip loads
 * "Etapa7" and the application menu loads "Museu".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Controles_Guia_Etapa6 : MonoBehaviour
{
    public Transform Guia1;
    public Transform Guia2;
    public Transform Guia3;
    public Transform CANVAS;
    /// <summary>
    /// Equals 0 after Start, and release n sets it to n. atualizar acts only on 1 to 3, so after
    /// three releases neither Guia3 nor CANVAS is shown and further releases do nothing.
    /// </summary>
    private int fase;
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
    }
    void mudar()
    {
        fase++;
        atualizar();
    }
    void atualizar()
    {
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

            break;

        }
    }

    // Update is called once per frame
    void Update ()
    {
        // Checked on release, so one tap is one step. The scene checks below are independent, so a
        // frame with both inputs advances and also loads.
        if (Controller.GetPressUp(SteamVR_Controller.ButtonMask.Touchpad))
        {
            mudar();
        }
        if (Controller.GetPressDown(SteamVR_Controller.ButtonMask.Grip))
        {
            SceneManager.LoadScene("Etapa7");
        }
        if (Controller.GetPressDown(SteamVR_Controller.ButtonMask.ApplicationMenu))
        {
            SceneManager.LoadScene("Museu");
        }
    }
}
