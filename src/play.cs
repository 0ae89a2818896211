/*
 * Starts or stops five xoay components together: playing flips each one's quay flag, and
 * xoay.Update rotates only while that flag is true.
 */
using UnityEngine;

public class play : MonoBehaviour
{
    public Animator mau_day;
    public xoay banh_coc1;
    public xoay banh_coc2;
    public xoay truc_truyen;
    public xoay truc_xoay;
    public xoay truc_quay;
    // Start is called before the first frame update
    void Start()
    {
        // Each call returns the first xoay on the same GameObject as the assigned reference.
        banh_coc1 = banh_coc1.GetComponent<xoay> ();
        banh_coc2 = banh_coc2.GetComponent<xoay> ();
        truc_truyen = truc_truyen.GetComponent<xoay> ();
        truc_xoay = truc_xoay.GetComponent<xoay> ();
        truc_quay = truc_quay.GetComponent<xoay> ();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Each flag is flipped on its own, without any shared state. If they start out of sync, for
    /// example with one true and four false, one call leaves one false and four true.
    /// </summary>
    public void playing()
    {
        if (banh_coc1.quay == false)
        {
            banh_coc1.quay = true;
        }
        else
        {
            banh_coc1.quay = false;
        }
        if (banh_coc2.quay == false)
        {
            banh_coc2.quay = true;
        }
        else 
        {
            banh_coc2.quay = false;
        }
        if (truc_truyen.quay == false)
        {
            truc_truyen.quay = true;
        }
        else 
        {
            truc_truyen.quay = false;
        }
        if (truc_xoay.quay == false)
        {
            truc_xoay.quay = true;
        }
        else 
        {
            truc_xoay.quay = false;
        }
        if (truc_quay.quay == false)
        {
            truc_quay.quay = true;
        }
        else 
        {
            truc_quay.quay = false;
        }
    }
}
