using UnityEngine;

/// <summary>
/// Forces the Z Euler angle to goc_do every frame while keeping X and Y; vat_the is unused.
/// </summary>
public class nhin : MonoBehaviour
{
   public Transform vat_the;
   public float goc_do;
   // Start is called before the first frame update
   void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, goc_do);
    }
}
