/*
 * Loads the scene named "MenuPrincipal" on the frame the application menu button is pressed, on
 * the SteamVR controller tracked by this GameObject.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene2 : MonoBehaviour
{
    private SteamVR_TrackedObject trackedObj;
    private GameObject cR;

    SteamVR_Controller.Device Controller
    {
        get { return SteamVR_Controller.Input((int)trackedObj.index); }
    }

    void Awake()
    {
        // Update depends on this component being on the same GameObject.
        trackedObj = GetComponent<SteamVR_TrackedObject>();
    }
	
    void Start ()
    {
	
    }
	
    // Update is called once per frame
    void Update ()
    {
        if (Controller.GetPressDown(Valve.VR.EVRButtonId.k_EButton_ApplicationMenu))
        {
            SceneManager.LoadScene("MenuPrincipal");
        }
    }
}
