/*
 * Steps a chain of animations through numbered stages: chay(n) plays Animator states, shows or
 * hides models, sets m_ship on the Cameraviendan found at Start, and starts coroutines that slide
 * objects along world z. giaidoan2 uses the field k as the next stage to run and advances it,
 * quaylai replays an earlier stage without touching k, and playing runs the stages on a fixed
 * timer. Pausing, Resume and ReloadScene act on the whole game through Time.timeScale and the
 * scene manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine;
using UnityEngine.SceneManagement;

public class dieu_khien_vien_dan : MonoBehaviour
{
    /// <summary>
    /// kc is how far hop_nhan_dan slides along z in each out or in stage, d, d1 and d2 are the
    /// slides of vien_dan_1, vien_dan_2 and vien_dan_3, and s is the duration of most slides in
    /// seconds.
    /// </summary>
    public float kc, d, d1, d2, d3, s;

    private Cameraviendan m_sh;

    public GameObject phanlac, banh_rang_to_trai, banh_rang_nho_trai, hop_doi_toc, co_cau_xep_dan_hoat_dong;
    public GameObject bangtai, hop_nhan_dan, co_dinh, vtbdhopnhandan, vtshopnhandan;
    public GameObject vien_dan_chuyen_dong, vien_dan_gap, vien_dan_1, vien_dan_2, vien_dan_3;
    public GameObject vts_vien_dan_1, vts_vien_dan_2, vts_vien_dan_3;


    public Animator vien_dan, Hop_nhan_dan_phan_lac, co_cau_xep_dan_trai, tay_gap_trai, khoi_lui;


    /// <summary>
    /// Next stage giaidoan2 will run; chay has a parameter of the same name and never changes this
    /// field.
    /// </summary>
    public int k;
    public int t;
    /// <summary>
    /// Overwritten in Start with the transforms of vien_dan_1 to vien_dan_3.
    /// </summary>
    public Transform vtviendan1, vtviendan2, vtviendan3;
    public string r;
    // Start is called before the first frame update
    void Start()
    {
        k = -2;
        vien_dan_1.SetActive(false);
        // If no Cameraviendan exists, m_sh stays null and every stage that sets m_ship throws.
        m_sh = FindObjectOfType<Cameraviendan>();
        Hop_nhan_dan_phan_lac = Hop_nhan_dan_phan_lac.GetComponent<Animator>();
        khoi_lui = khoi_lui.GetComponent<Animator>();
        vien_dan = vien_dan.GetComponent<Animator>();
        co_cau_xep_dan_trai = co_cau_xep_dan_trai.GetComponent<Animator>();
        tay_gap_trai = tay_gap_trai.GetComponent<Animator>();
        vtviendan1 = vien_dan_1.transform;
        vtviendan2 = vien_dan_2.transform;
        vtviendan3 = vien_dan_3.transform;
        // Only vien_dan_chuyen_dong starts visible; vien_dan_gap and the three loaded models are
        // shown by later stages.
        vien_dan_chuyen_dong.SetActive(true);
        vien_dan_gap.SetActive(false);
        vien_dan_1.SetActive(false); vien_dan_2.SetActive(false); vien_dan_3.SetActive(false);
        banh_rang_to_trai.transform.eulerAngles = new Vector3(0, 180, 0);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void giaidoan2()
    {
        // Each call runs stage k and moves k to the next stage, skipping 0 and 3: from -2 the
        // calls run -2, -1, 1, 2, 4 and so on up to 12, after which k is 13 and further calls do
        // nothing.
        if (k == -2)
        {
            chay(-2);
            k = -1;
        }
        else if (k == -1)
        {
            chay(-1);
            k = 1;
        }
        else if (k == 1)
        {
            chay(1);
            k = 2;
        }
        else if (k == 2)
        {
            chay(2);
            k = 4;
        }
        else if (k == 4)
        {
            chay(4);
            k = 5;
        }
        else if (k == 5)
        {
            chay(5);
            k = 6;
        }
        else if (k == 6)
        {
            chay(6);
            k = 7;
        }
        else if (k == 7)
        {
            chay(7);
            k = 8;
        }
        else if (k == 8)
        {
            chay(8);
            k = 9;
        }
        else if (k == 9)
        {
            chay(9);
            k = 10;
        }
        else if (k == 10)
        {
            chay(10);
            k = 11;
        }
        else if (k == 11)
        {
            chay(11);
            k = 12;
        }
        else if (k == 12)
        {
            chay(12);
            k = 13;
        }
    }

    /// <summary>
    /// Runs the stage numbered just before the one just run: k - 2, or k - 3 where giaidoan2
    /// skipped 0 or 3 to reach k. After stage 1 (k == 2) stage 0 runs, and after stage 2 (k == 4)
    /// stage 1 runs. k itself is never changed here.
    /// </summary>
    public void quaylai()
    {
        if (k == 1 || k == 4)
        {
            chay(k - 3);
        }
        else
        {
            chay(k - 2);
        }
    }


    /// <summary>
    /// Stage numbers with no branch, such as 13, do nothing. Out stages (2, 6, 8, 10, 12) slide
    /// hop_nhan_dan by +kc and in stages (4, 7, 9, 11) by -kc, so each out and in pair returns it
    /// to where it was once both slides finish.
    /// </summary>
    public void chay(int k)
    {
        if (k == -2)
        {
            m_sh.m_ship = hop_doi_toc;
        }
        else if (k == -1)
        {
            m_sh.m_ship = co_cau_xep_dan_hoat_dong;
            co_cau_xep_dan_trai.Play("co_cau_xep_dan_lien_tuc");
        }
        else if (k == 0)
        {
            // Plays "New State" to leave the looping state that stage -1 started on
            // co_cau_xep_dan_trai.
            co_cau_xep_dan_trai.Play("New State");
            bangtai.SetActive(true);
            m_sh.m_ship = vien_dan_chuyen_dong;
            vien_dan.Play("vien dan di tren duong dan");
            vien_dan_gap.SetActive(false);

        }
        else if (k == 1)
        {
            Debug.Log("vien dan di len vi tri gap");
            vien_dan.Play("vien dan di len vi tri gap");
            m_sh.m_ship = vien_dan_chuyen_dong;
            co_cau_xep_dan_trai.Play("co_cau_xep_dan");
            vien_dan_gap.SetActive(false);
        }
        else if (k == 2)
        {
            Debug.Log("tay don di xuong");
            tay_gap_trai.Play("tay don di xuong");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra");
            // Stage 2 uses a fixed 4 seconds where the other stages use s.
            StartCoroutine(di_chuyen(hop_nhan_dan, kc, 4));
            khoi_lui.Play("lui ve");
            vien_dan_gap.SetActive(false);
        }
        else if (k == 3)
        {

            // Stages 0 and 3 are reached only through quaylai: at k == 2 it runs 0 and at k == 5
            // it runs 3.
            vien_dan_chuyen_dong.SetActive(false);
            vien_dan_gap.SetActive(true);

        }
        else if (k == 4)
        {
            m_sh.m_ship = vien_dan_gap;
            vien_dan_chuyen_dong.SetActive(false);
            vien_dan_gap.SetActive(true);
            tay_gap_trai.Play("tay don di len mang tong dan");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di vao");
            StartCoroutine(di_chuyen(hop_nhan_dan, -kc, s));

            khoi_lui.Play("tien len");

        }
        else if (k == 5)
        {
            tay_gap_trai.Play("tay don roi vien dan");
            vien_dan_1.SetActive(true);
            vien_dan_gap.SetActive(false);

        }
        else if (k == 6)
        {
            vien_dan_1.SetActive(true);
            vien_dan_gap.SetActive(false);
            m_sh.m_ship = phanlac;

            tay_gap_trai.Play("tay don di xuong");
            khoi_lui.Play("lui ve");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra 1");
            StartCoroutine(di_chuyen(hop_nhan_dan, kc, s));
        }
        else if (k == 7)
        {

            tay_gap_trai.Play("tay don di len mang tong dan");

            khoi_lui.Play("tien len");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di vao 1");
            StartCoroutine(di_chuyen(hop_nhan_dan, -kc, s));
            // Loaded models are pushed further in each in stage and shifted once more by half in
            // stage 12: vien_dan_1 moves -d in stages 7, 9 and 11 and -d/2 in 12, -3.5d in all.
            StartCoroutine(di_chuyen(vien_dan_1, -d, s));
        }
        else if (k == 8)
        {
            vien_dan_2.SetActive(true);
            tay_gap_trai.Play("tay don di xuong");

            khoi_lui.Play("lui ve");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra 2");
            StartCoroutine(di_chuyen(hop_nhan_dan, kc, s));
        }
        else if (k == 9)
        {
            tay_gap_trai.Play("tay don di len mang tong dan");

            khoi_lui.Play("tien len");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di vao 2");
            StartCoroutine(di_chuyen(hop_nhan_dan, -kc, s));
            StartCoroutine(di_chuyen(vien_dan_1, -d, s));
            StartCoroutine(di_chuyen(vien_dan_2, -d1, s));

        }
        else if (k == 10)
        {
            vien_dan_3.SetActive(true);
            tay_gap_trai.Play("tay don di xuong");

            khoi_lui.Play("lui ve");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra 3");
            StartCoroutine(di_chuyen(hop_nhan_dan, kc, s));
        }
        else if (k == 11)
        {
            tay_gap_trai.Play("tay don di len mang tong dan");

            khoi_lui.Play("tien len");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di vao 3");
            StartCoroutine(di_chuyen(hop_nhan_dan, -kc, s));
            StartCoroutine(di_chuyen(vien_dan_1, -d, s));
            StartCoroutine(di_chuyen(vien_dan_2, -d1, s));
            StartCoroutine(di_chuyen(vien_dan_3, -d2, s));

        }
        else if (k == 12)
        {
            tay_gap_trai.Play("tay don di xuong");

            khoi_lui.Play("lui ve");
            Hop_nhan_dan_phan_lac.Play("ban nhan dan di ra 4");
            StartCoroutine(di_chuyen(hop_nhan_dan, kc, s));
            StartCoroutine(di_chuyen(vien_dan_1, -d / 2, s));
            StartCoroutine(di_chuyen(vien_dan_2, -d1 / 2, s));
            StartCoroutine(di_chuyen(vien_dan_3, -d2 / 2, s));
        }
    }





    /// <summary>
    /// Reloading the active scene by its build index runs Start again, so k returns to -2.
    /// </summary>
    public void ReloadScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    /// <summary>
    /// With timeScale at 0, Time.deltaTime is 0 and WaitForSeconds stops counting, so the slide and
    /// rotate coroutines and playing freeze until Resume.
    /// </summary>
    public void Pausing()
    {
        Time.timeScale = 0f;
    }
    public void Resume() { Time.timeScale = 1f; }



    public void playgame() { StartCoroutine(playing()); }


    /// <summary>
    /// Moves the object by kc along world z from where it is at the call, over duration seconds.
    /// </summary>
    IEnumerator di_chuyen(GameObject doi_tuong, float kc, float duration = 1f)
    {

        Vector3 from = doi_tuong.transform.position;
        Vector3 diem_toi = from + new Vector3(0, 0, kc);
        float elapsed = 0f;
        while (elapsed < duration)
        {
            // Lerps from the start, so the move is spread evenly over duration; the final
            // assignment below lands it on the exact target.
            doi_tuong.transform.position = Vector3.Lerp(from, diem_toi, elapsed/duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        doi_tuong.transform.position = diem_toi;
    }

    /// <summary>
    /// Post-multiplying applies the rotation about the object's own axes: axis (0, 0, 1) with angle
    /// 90 turns it a quarter turn about its local z. Slerp from the start spreads the turn evenly
    /// over duration.
    /// </summary>
    IEnumerator Rotate( GameObject doi_tuong,Vector3 axis, float angle, float duration = 1f)
    {

        Quaternion from = doi_tuong.transform.rotation;
        Quaternion t = doi_tuong.transform.rotation;
        t *= Quaternion.Euler(axis * angle);
        float elapsed = 0f;
        while (elapsed < duration)
        {
            doi_tuong.transform.rotation = Quaternion.Slerp(from, t, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        doi_tuong.transform.rotation = t;
    }
    /// <summary>
    /// Slides hop_nhan_dan by +kc over s and plays "tien len" on khoi_lui, outside the stage
    /// sequence, leaving k unchanged.
    /// </summary>
    public void thu()
    {
        StartCoroutine(di_chuyen(hop_nhan_dan, kc, s));

        khoi_lui.Play("tien len");
    }
    /// <summary>
    /// Runs the same order as giaidoan2 but also skips stage 5, waits 1, 1, 3 and then 4 seconds
    /// between stages, and ends with chay(13), which does nothing. It never sets k, so giaidoan2
    /// afterwards continues from wherever k was.
    /// </summary>
    IEnumerator playing()
    {
        chay(-2);
        yield return new WaitForSeconds(1f);
        chay(-1);
        yield return new WaitForSeconds(1f);
        chay(1);
        yield return new WaitForSeconds(3f);
        chay(2);
        yield return new WaitForSeconds(4f);
        chay(4);
        yield return new WaitForSeconds(4f);
        // Stages here are 4 seconds apart, so slides of length s finish before the next stage
        // starts only when s is at most 4.
        chay(6);
        yield return new WaitForSeconds(4f);
        chay(7);
        yield return new WaitForSeconds(4f);
        chay(8);
        yield return new WaitForSeconds(4f);
        chay(9);
        yield return new WaitForSeconds(4f);
        chay(10);
        yield return new WaitForSeconds(4f);
        chay(11);
        yield return new WaitForSeconds(4f);
        chay(12);
        yield return new WaitForSeconds(4f);
        chay(13);
    }
}
