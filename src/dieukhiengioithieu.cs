using UnityEngine;

/// <summary>
/// Switches between the purpose panel and the overview panel; at most one is shown at a time, and
/// both start hidden.
/// </summary>
public class dieukhiengioithieu : MonoBehaviour
{
    public GameObject mucdich;
    public GameObject gioithieutongquan;
    // Start is called before the first frame update
    void Start()
    {
        mucdich.SetActive(false);
        gioithieutongquan.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void mucdichyeucau() 
    {           
                mucdich.SetActive(true);
                gioithieutongquan.SetActive(false);
    }

    public void gioithieu() 
    {   
        mucdich.SetActive(false);
        gioithieutongquan.SetActive(true);
    }
     
}
