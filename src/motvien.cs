/*
 * Plays a named state on the assigned Animator when this object's trigger meets an object named
 * exactly "can co dinh duoi".
 */
using UnityEngine;

public class motvien : MonoBehaviour
{
    public Animator viendan;
    void Start()
    {   
        viendan = viendan.GetComponent<Animator>();
    }
    
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == ("can co dinh duoi"))
        {
            viendan.Play("vien dan tren ban nhan dan bien mat");
        }
    }
}
