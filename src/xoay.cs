using UnityEngine;

/// <summary>
/// Spins its object each frame while quay is set: axis (x,y,z) scaled by speed, in degrees per
/// second.
/// </summary>
public class xoay : MonoBehaviour
{
    public bool quay;
    public float x;
    public float y;
    public float z;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The rate depends on vector length. Example: axis (0,2,0) with speed 45 turns 90 degrees
        // per second.
        if (quay == true) 
        transform.Rotate(new Vector3(x,y,z) * speed * Time.deltaTime);
    }
}
