/*
 * Hides the nguyen_ly object at start, then offers public methods that toggle its visibility and
 * flip the quay flag on the xoay component.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    ShipCamera m_sh;
    public GameObject camera;
    public GameObject nguyen_ly;
    public Animator mau_day;
    public xoay banh_rang;
    void Start()
    {
        nguyen_ly.SetActive(false);
        m_sh = FindObjectOfType<ShipCamera>();
        
        // The inspector references must be assigned before Start runs.
        mau_day = mau_day.GetComponent<Animator>();
        banh_rang = banh_rang.GetComponent<xoay>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Each call inverts quay, so two calls restore its original value.
    /// </summary>
    public void playing(){
        if(banh_rang.quay == false)
        banh_rang.quay = true;
        else banh_rang.quay = false;
    }
    public void bat_tat(){
        // The next visibility is chosen from the object's own active flag.
        if(nguyen_ly.active){
            nguyen_ly.SetActive(false);
        }else{ 
            nguyen_ly.SetActive(true);
        }
    }
}
