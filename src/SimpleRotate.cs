using UnityEngine;

public class SimpleRotate : MonoBehaviour
{
    public Vector3 speed;
    // Use this for initialization
    void Start ()
    {
	   
    }
	
    // Update is called once per frame
    void Update ()
    {
        // speed is in degrees per second for each axis, because it is scaled by deltaTime.
        transform.Rotate(speed * Time.deltaTime);
    }
}
