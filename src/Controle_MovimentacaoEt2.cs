using UnityEngine;

/// <summary>
/// Flies the camera rig toward where the head looks while the trigger is held.
/// </summary>
public class Controle_MovimentacaoEt2 : MonoBehaviour
{
    public float velocity;
    public Transform cameraRigTransform;
    public Transform headTransform;
    private SteamVR_TrackedObject trackedObj;
    private GameObject cR;
    
    private float vel;

    SteamVR_Controller.Device Controller
    {
        get { return SteamVR_Controller.Input((int)trackedObj.index); }
    }

    void Awake()
    {
        trackedObj = GetComponent<SteamVR_TrackedObject>();
    }


    void Start ()
    {
        // Read once here, so changing velocity later has no effect.
        vel = velocity;
    }
	
    // Update is called once per frame
    void Update ()
    {
        if (Controller.GetPress(SteamVR_Controller.ButtonMask.Trigger))
        {
            // Moves vel along the head's forward each frame, in world space. Example:
            // forward (0,0,1), vel 0.05, 90 fps gives 4.5 units per second.
            cameraRigTransform.Translate(new Vector3(headTransform.forward.x * vel, headTransform.forward.y * vel, headTransform.forward.z * vel), Space.World);
        }
    }
}
