/*
 * Steps through four guide panels on touchpad releases and hides CANVAS when Guia4 appears. When
 * Guia4 is hidden, it raises the static animacaoEnzima flag and logs a message. Grip loads
 * "Etapa9" and the application menu loads "Museu", each on the press frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class controle_etapa_8_1 : MonoBehaviour
{
    public Transform Guia1;
    public Transform Guia2;
    public Transform Guia3;
    public Transform Guia4;
    public Transform Guia5;
    public Transform CANVAS;
    private int fase;
    /// <summary>
    /// Static, so it persists across scene loads and is shared by all instances of this class. It
    /// is not shared with the same-named fields of other classes.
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
        // Incremented before atualizar reads it, so the first release is handled as 1.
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
                Guia4.gameObject.SetActive(true);
                break;
            case 4:
                Guia4.gameObject.SetActive(false);
                // Raised for scripts that read it. Start clears it.
                animacaoEnzima = true;
                Debug.Log("camera muda de posicao");
                break;
            // A fase of 5 or higher has no effect.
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
        // Independent of the touchpad check above, so both can act in the same frame.
        if (Controller.GetPressDown(SteamVR_Controller.ButtonMask.Grip))
        {
            SceneManager.LoadScene("Etapa9");
        }
        if (Controller.GetPressDown(SteamVR_Controller.ButtonMask.ApplicationMenu))
        {
            SceneManager.LoadScene("Museu");
        }
    }
}
