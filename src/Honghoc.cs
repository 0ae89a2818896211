using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the fault scenarios on its own set of Animators, independent of GameController.
/// </summary>
public class Honghoc : MonoBehaviour
{
    public Animator tay_gap_trai;
    public Animator khoi_lui;
    public Animator Hop_nhan_dan_phan_lac;
    public Animator con_doi;
    public GameObject vien_dan_bi_treo;
    // Start is called before the first frame update
    void Start()
    {
        con_doi = con_doi.GetComponent<Animator>();
        tay_gap_trai = tay_gap_trai.GetComponent<Animator>();
        khoi_lui = khoi_lui.GetComponent<Animator>();
        Hop_nhan_dan_phan_lac = Hop_nhan_dan_phan_lac.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void bantruotbitreo()
    {
        StartCoroutine(bantruotbitreohd());
    }
    IEnumerator bantruotbitreohd()
    {
        yield return new WaitForSeconds(1f);
        tay_gap_trai.Play("tay don di xuong");
        Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra 2");
        khoi_lui.Play("lui ve chung");
        yield return new WaitForSeconds(5f);
        tay_gap_trai.Play("tay don di len ban nhan dan bi treo");

    }
    public void chukygapdoi()
    {
        StartCoroutine(chukygapdoihd(4));
    }
    IEnumerator chukygapdoihd()
    {
        yield return new WaitForSeconds(0f);
    }
    /// <summary>
    /// At timeScale 2 each wait of t seconds (4 from chukygapdoi) lasts t / 2 real seconds, so the
    /// cycle runs in t real seconds.
    /// Restoring 1 at the end overrides any pause or speed set in the meantime.
    /// </summary>
    IEnumerator chukygapdoihd(float t)
    {
        Time.timeScale = 2f;
        tay_gap_trai.Play("tay don di xuong");
        khoi_lui.Play("lui ve chung");
        Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra 4");
        yield return new WaitForSeconds(t);
        tay_gap_trai.Play("tay don di len ban nhan dan bi treo");
        khoi_lui.Play("tien len");
        Hop_nhan_dan_phan_lac.Play("ban nhan dan di vao nua chu ky");
        yield return new WaitForSeconds(t);
        Time.timeScale = 1f;
    }

    public void condoikhongve()
    {
        StartCoroutine(condoikhongvehd());
    }
    IEnumerator condoikhongvehd()
    {
        yield return new WaitForSeconds(1f);
        con_doi.Play("co_cau_xep_dan_lien_tuc_gap_suco");
    }
    public void chackhongnha()
    {
        
        Hop_nhan_dan_phan_lac.Play("ban nhan dan di vao 2");
        StartCoroutine(chackhongnhahd());
    }
    IEnumerator chackhongnhahd()
    {
        yield return new WaitForSeconds(4f);
        Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra khong co dan");
        
    }

    /// <summary>
    /// Restores normal speed, for example after chukygapdoi.
    /// </summary>
    public void thoigianbandau()
    {
        Time.timeScale = 1f;
    }
    
}
