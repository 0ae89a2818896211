using UnityEngine;

public class Co_dinh_dan : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other){
        // Exact name match, spaces included; renaming the object stops the log.
        if(other.gameObject.name == "co dinh dan"){
            Debug.Log("mau_loi");
        }
    }
}
