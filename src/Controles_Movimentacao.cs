using UnityEngine;

/// <summary>
/// Flies the camera rig toward where the head looks while the touchpad is held. velocity is
/// read once; later velocity changes are ignored.
/// </summary>
public class Controles_Movimentacao : MonoBehaviour {
    public float velocity;
    public Transform cameraRigTransform;
    public Transform headTransform;
    private float vel;
    private SteamVR_TrackedObject trackedObj;
    private GameObject cR;

    private SteamVR_Controller.Device Controller
    {
        get { return SteamVR_Controller.Input((int)trackedObj.index); }
    }


    void Awake()
    {
        trackedObj = GetComponent<SteamVR_TrackedObject>();
    }

    void Start () {
        vel = velocity;
    }
	// Update is called once per frame
	void Update () {
		
        if(Controller.GetPress(SteamVR_Controller.ButtonMask.Touchpad))
        {
            Debug.Log("controle pressionado!!");
            // Moves vel units per frame in world space along the full head forward, so
            // looking up also lifts the rig.
            cameraRigTransform.Translate(new Vector3((headTransform.forward.x * vel), (headTransform.forward.y * vel), (headTransform.forward.z * vel)), Space.World);
        }
	}
}
