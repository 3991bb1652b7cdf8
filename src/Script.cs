/*
 * Each frame, orbits around rotateAroundWho about the axis translation by translation_velocity
 * degrees, then spins by the angles in rotation. Both are per-frame steps, so 1 degree at 60 fps
 * orbits 60 degrees per second.
 */
using UnityEngine;

public class Script : MonoBehaviour
{
    public Vector3 translation;
    public Vector3 rotation;
    public GameObject rotateAroundWho;
    public float translation_velocity;
    public float rotation_velocity;
    // Use this for initialization
    void Start ()
    {
	   
    }
	
    // Update is called once per frame
    void Update ()
    {
        transform.RotateAround(rotateAroundWho.transform.position,
                               translation,
                               translation_velocity);
        transform.Rotate(rotation);
    }
}
