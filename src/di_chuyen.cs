using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine;

public class di_chuyen : MonoBehaviour
{
    public float x,y,z;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Moves in local space every frame at (x,y,z) times speed units per second, frame-rate
        // independent.
        transform.Translate(new Vector3(x,y,z)*Time.deltaTime*speed);
    }
}
