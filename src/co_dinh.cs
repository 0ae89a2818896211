using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine;

public class co_dinh : MonoBehaviour
{
    public Transform banh_rang;
    public float k;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Locks this part's z rotation to the gear's z angle divided by k, plus 180 degrees; k
        // must not be zero.
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, banh_rang.eulerAngles.z /k  + 180);
    }

}
