/*
 * Drives an animated machine scene through public methods that start coroutines; each coroutine
 * plays Animator states, sets the quay flag on xoay components and shows or hides objects over a
 * timeline of WaitForSeconds steps. Start must run first, because it reads the components, clears
 * the gear flags and fills vien_dan and xich_dan by looking up objects whose names carry an index
 * in parentheses. The shift routines move each object one slot forward and rename it, so object
 * names are the state carried between calls. The field k gates the motor methods, and m_sh.m_ship
 * is pointed at different objects as the steps run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
   
    /// <summary>
    /// Found once in Start with FindObjectOfType; dongcodienmo, doivitri and its later steps
    /// reassign its m_ship field.
    /// </summary>
    Camerahdc m_sh;
    /// <summary>
    /// Extra x offset for the last round, added to slot 21's position in condoibihonghd.
    /// </summary>
    public float kccuoi;
    public GameObject banhcoctrai;
    public Animator cocaudongngatmachtruyen;
    public Animator cocaudanhtratbanhcoc;
    public Animator cocauxulysuco;
    public Animator namchamdien;
    /// <summary>
    /// Start sets both to 0. truyendanlen hides vien_dan[21 - u], so with u at 0 it hides slot 21.
    /// </summary>
    public int u, g;
    public Transform chuoi_dan;
    public Transform chuoi_xich;
    public GameObject vien_dan_chuyen_dong;
    public GameObject taoviendan;
    public GameObject taoxichdan;
    public Animator vien_dan_chay;
    public Animator khoi_lui;
    public Animator bannhandan;
    public Animator cannen;
    public Image v0;
    public Image v1;
    public Image pabota0, pabota1;
    public GameObject gia_do;
    public GameObject dong_co_dien;
    public GameObject hopdoitoctiepdan;
    public GameObject banhcoc;
    public GameObject can_gat;
    public xoay truc_quay;
    public xoay truc_truyen_doi_toc;
    public xoay truc_doi_toc;
    public Animator co_cau_xep_dan_trai;
    public Animator tay_gap_trai;
    public xoay banh_rang_nho_trai;
    public xoay banh_rang_truc_trai;
    public xoay banh_rang_to_trai;
    public xoay banh_rang_3_trai, banh_rang_1_trai, banh_rang_2_trai;

    public Animator co_cau_xep_dan_phai;
    public Animator tay_gap_phai;
    public xoay banh_rang_nho_phai;
    public xoay banh_rang_truc_phai;
    public xoay banh_rang_to_phai;
    public xoay banh_rang_3_phai, banh_rang_1_phai, banh_rang_2_phai;


    public Transform muiten;
    /// <summary>
    /// k works as a two-state switch flipped by mui_ten; dongcodienmo and dongcodientat act only
    /// while k is 1.
    /// </summary>
    public int k, i;
    public bool mo_dong_co;
    public bool bat_dau_chay;
    /// <summary>
    /// vien_dan uses indices 0 to 21 and xich_dan uses 1 to 5, so the inspector arrays need at
    /// least 22 and 6 entries. The diem_den arrays hold the slot positions that the shifts move
    /// objects to.
    /// </summary>
    public GameObject[] vien_dan;
    public Vector3[] diem_den;
    public GameObject[] xich_dan;
    public Vector3[] diem_den_xich;
    public GameObject cube;
    /// <summary>
    /// Holds can_gat's starting angles, captured in Start. doivitri restores them before each 15
    /// degree turn, so repeated runs do not add up.
    /// </summary>
    public Vector3 gocbandaucangat;
    public GameObject viendanhonghoc;
    public GameObject tiepdanbangtay;
    [SerializeField] public GameObject bang_dan, Chuoi_dan, hop_truyen_dan, viendansuco;
    // Start is called before the first frame update
    void Start()
    {
        g = 0;
        
        // Each of these lines fetches the component of the same type from the assigned object's
        // GameObject. It throws if the field was left unassigned.
        cocaudanhtratbanhcoc = this.cocaudanhtratbanhcoc.GetComponent<Animator>();
        cocauxulysuco = this.cocauxulysuco.GetComponent<Animator>();
        // GameObject.Find returns only active objects, so both lookups must run before the
        // SetActive(false) below deactivates one of them.
        tiepdanbangtay = GameObject.Find("tiep dan bang tay");
        viendanhonghoc = GameObject.Find("vien_dan_san_hong_hoc");
        viendanhonghoc.SetActive(false);
        tiepdanbangtay.SetActive(true);

        namchamdien = this.namchamdien.GetComponent<Animator>();
        m_sh = FindObjectOfType<Camerahdc>();
        // v0/v1 and pabota0/pabota1 are image pairs that the toggle methods swap. Start hides only
        // the second of each pair, so v0 and pabota0 keep their scene state.
        v1.enabled = false;
        pabota1.enabled = false;
        bannhandan = bannhandan.GetComponent<Animator>();
        khoi_lui = khoi_lui.GetComponent<Animator>();
        vien_dan_chay = vien_dan_chay.GetComponent<Animator>();
        cannen = cannen.GetComponent<Animator>();
        co_cau_xep_dan_trai = co_cau_xep_dan_trai.GetComponent<Animator>();
        truc_quay = truc_quay.GetComponent<xoay>();
        truc_truyen_doi_toc = truc_truyen_doi_toc.GetComponent<xoay>();
        truc_doi_toc = truc_doi_toc.GetComponent<xoay>();
        banh_rang_nho_trai = banh_rang_nho_trai.GetComponent<xoay>();
        banh_rang_truc_trai = banh_rang_truc_trai.GetComponent<xoay>();
        banh_rang_to_trai = banh_rang_to_trai.GetComponent<xoay>();
        banh_rang_3_trai = banh_rang_3_trai.GetComponent<xoay>();
        banh_rang_1_trai = banh_rang_1_trai.GetComponent<xoay>();
        banh_rang_2_trai = banh_rang_2_trai.GetComponent<xoay>();

        co_cau_xep_dan_phai = co_cau_xep_dan_phai.GetComponent<Animator>();
        tay_gap_phai = tay_gap_phai.GetComponent<Animator>();
        banh_rang_nho_phai = banh_rang_nho_phai.GetComponent<xoay>();
        banh_rang_truc_phai = banh_rang_truc_phai.GetComponent<xoay>();
        banh_rang_to_phai = banh_rang_to_phai.GetComponent<xoay>();
        banh_rang_3_phai = banh_rang_3_phai.GetComponent<xoay>();
        banh_rang_1_phai = banh_rang_1_phai.GetComponent<xoay>();
        banh_rang_2_phai = banh_rang_2_phai.GetComponent<xoay>();


        // Clears quay on the shafts and gears listed here, so none of them spins until a later
        // call sets it.
        truc_doi_toc.quay = false;
        truc_truyen_doi_toc.quay = false;
        truc_quay.quay = false;
        banh_rang_nho_trai.quay = false;
        banh_rang_truc_trai.quay = false;
        banh_rang_to_trai.quay = false;
        banh_rang_3_trai.quay = false;
        banh_rang_1_trai.quay = false;
        banh_rang_2_trai.quay = false;


        banh_rang_to_phai.quay = false;
        banh_rang_3_phai.quay = false;
        banh_rang_1_phai.quay = false;
        banh_rang_2_phai.quay = false;
        banh_rang_truc_phai.quay = false;
        vien_dan_chuyen_dong.SetActive(false);
        // Slots 0 to 21 are found by exact name. If a name is missing, Find returns null and the
        // position read on the next line throws.
        for (int n = 0; n <= 21; n++)
        {
            vien_dan[n] = GameObject.Find("vien_dan_chuyen_dong (" + n + ")");
            diem_den[n] = vien_dan[n].transform.position;
            
        }
        for (int n = 1; n <= 5; n++)
        {
            xich_dan[n] = GameObject.Find("xich_dan (" + n + ")");
            diem_den_xich[n] = xich_dan[n].transform.position;

        }




        u = 0;

        // Captured once, before anything has rotated can_gat.
        gocbandaucangat = can_gat.transform.eulerAngles;
        scene_hong_hoc();
        
    }

    /// <summary>
    /// Hides viendansuco. It is public, so it can run again after Start.
    /// </summary>
    public void scene_hong_hoc()
    {
        cocaudongngatmachtruyen = this.cocaudongngatmachtruyen.GetComponent<Animator>();
        viendansuco.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    public void chay()
    {
        StartCoroutine(playing());
    }
    /// <summary>
    /// Both arms start opposite moves; 5 seconds later each one plays its reverse state.
    /// </summary>
    IEnumerator playing()
    {
        tay_gap_phai.Play("tay phai di len");
        tay_gap_trai.Play("tay don di xuong 1");
        yield return new WaitForSeconds(5f);
        tay_gap_trai.Play("tay don di len 1");
        tay_gap_phai.Play("tay phai di xuong");
    }

    /// <summary>
    /// bat27v and tat27v make exactly one of v0 and v1 visible.
    /// </summary>
    public void bat27v()
    {
        v1.enabled = true;
        v0.enabled = false;
    }
    public void tat27v()
    {
        v1.enabled = false;
        v0.enabled = true;
    }


    /// <summary>
    /// Does nothing unless mui_ten has set k to 1. When it runs, it shows pabota1, points
    /// m_sh.m_ship at dong_co_dien and starts the three shafts; dongcodientat reverses all of this
    /// except m_ship.
    /// </summary>
    public void dongcodienmo()
    {
        if (k == 1)
        {
            pabota1.enabled = true;
            pabota0.enabled = false;
            m_sh.m_ship = dong_co_dien;
            mo_dong_co = true;
            truc_doi_toc.quay = true;
            truc_truyen_doi_toc.quay = true;
            truc_quay.quay = true;

        }
    }
    public void dongcodientat()
    {
        if (k == 1)
        {
            pabota1.enabled = false;
            pabota0.enabled = true;
            mo_dong_co = false;
            truc_doi_toc.quay = false;
            truc_truyen_doi_toc.quay = false;
            truc_quay.quay = false;

        }
       
        
        
    }

    /// <summary>
    /// If k is 0, sets it to 1 and turns muiten to z = -25; if k is 1, sets it back to 0 and resets
    /// z to 0. Any other k value leaves both unchanged.
    /// </summary>
    public void mui_ten()
    {

        if (k == 0)
        {
            k = 1;
            muiten.transform.eulerAngles = new Vector3(0, 0, -25);
        }
        else if (k == 1)
        {
            k = 0;
            muiten.transform.eulerAngles = new Vector3(0, 0, 0);
        }
     
    }

    public void napdan()
    {
        StartCoroutine(truyendan());
    }
    public void batdauquatrinh()
    {
        StartCoroutine(doivitri());
    }
    /// <summary>
    /// Timeline from the call at t = 0: reset the lever and stop the left shaft gear; at t = 2
    /// start a 1 s, 15 degree turn about Y; at t = 3 clear bat_dau_chay and start both shaft gears;
    /// at t = 4 play the animation.
    /// </summary>
    IEnumerator doivitri()
    {

        m_sh.m_ship = hopdoitoctiepdan;
        bat_dau_chay = true;
        can_gat.transform.eulerAngles = gocbandaucangat;
        banh_rang_truc_trai.quay = false;
        yield return new WaitForSeconds(2f);
        StartCoroutine(Rotate(can_gat, new Vector3(0f, 1f, 0f), 15, 1));
        yield return new WaitForSeconds(1f);
        bat_dau_chay = false;
        m_sh.m_ship = banhcoc;
        banh_rang_truc_trai.quay = true;
        banh_rang_truc_phai.quay = true;
        yield return new WaitForSeconds(1f);
        cocaudongngatmachtruyen.Play("cocaudongngatmachtruyen");
    }
    /// <summary>
    /// Shifts the chain of rounds. After 0.5 s, each vien_dan[n] for n = 0 to 20 glides over 1 s to
    /// slot n + 1 and takes that slot's name; for example, the round at slot 3 becomes "(4)" and
    /// moves to diem_den[4]. The round in slot 21 is destroyed, a new one is spawned at slot 0, and
    /// the array is rebuilt by name.
    /// </summary>
    IEnumerator truyendan()
    {
        yield return new WaitForSeconds(0.5f);
        cannen.Play("can nen");
        co_cau_xep_dan_trai.Play("co_cau_xep_dan");
        for (int n = 0; n <= 20; n++)
        {
            StartCoroutine(di_chuyen(vien_dan[n],diem_den[n + 1],1f));
            vien_dan[n].name = "vien_dan_chuyen_dong ("+(n+1)+")";
            
        }

        
        // Destroy takes effect at the end of the frame, so by the time the 0.25 s wait ends, only
        // the renamed round still answers to "(21)".
        Destroy(vien_dan[21]);
        yield return new WaitForSeconds(0.25f);
        GameObject taoviendanmoi;
        // SetParent keeps the world position, so slot 0 stays where it was. localScale is set
        // after parenting, so the scale is relative to chuoi_dan.
        taoviendanmoi = Instantiate(taoviendan, diem_den[0], Quaternion.Euler(0, 0, 183));
        taoviendanmoi.name = "vien_dan_chuyen_dong (" + 0 + ")";
        taoviendanmoi.transform.SetParent(chuoi_dan);
        taoviendanmoi.transform.localScale = new Vector3(1, 1, 1);
        vien_dan[0] = taoviendanmoi;
        diem_den[0] = taoviendanmoi.transform.position;
        // Runs while the rounds are still moving. Array order comes from the names, and
        // diem_den[1] to diem_den[21] are left untouched.
        for (int n = 1; n <= 21; n++)
        {
            vien_dan[n] = GameObject.Find("vien_dan_chuyen_dong (" + n + ")");

        }
        yield return new WaitForSeconds(1f);
    }

    public void truyen_xich()
    {
        StartCoroutine(chay_xich());
    }
    /// <summary>
    /// Same shift as truyendan, but for links 1 to 5. Link 5 is destroyed and the new link is
    /// spawned at slot 1 with no rotation.
    /// </summary>
    IEnumerator chay_xich()
    {
        for (int n = 1; n <= 4; n++)
        {
            StartCoroutine(di_chuyen(xich_dan[n], diem_den_xich[n + 1], 1f));
            xich_dan[n].name = "xich_dan (" + (n + 1) + ")";

        }


        Destroy(xich_dan[5]);
        yield return new WaitForSeconds(0.25f);
        GameObject taoxichmoi;
        taoxichmoi = Instantiate(taoxichdan, diem_den_xich[1], Quaternion.identity);
        taoxichmoi.name = "xich_dan (" + 1 + ")";
        taoxichmoi.transform.SetParent(chuoi_xich);
        taoxichmoi.transform.localScale = new Vector3(1, 1, 1);
        xich_dan[1] = taoxichmoi;
        diem_den_xich[1] = taoxichmoi.transform.position;
        for (int n = 2; n <= 5; n++)
        {
            xich_dan[n] = GameObject.Find("xich_dan (" + n + ")");

        }
    }
    public void truyentiepdan()
    {
        StartCoroutine(truyendanlen());
    }
    /// <summary>
    /// Shows vien_dan_chuyen_dong and hides the slot-21 round, then spins the small left gear for 2
    /// s while the stacker and round animations play. After that it starts the arm, recoil and tray
    /// states and stops the gear in the same frame.
    /// </summary>
    IEnumerator truyendanlen()
    {
        vien_dan_chuyen_dong.SetActive(true);
        vien_dan[21 - u].SetActive(false);



        co_cau_xep_dan_trai.Play("co_cau_xep_dan");

        vien_dan_chay.Play("vien dan di len vi tri gap");
        banh_rang_nho_trai.quay = true;
        yield return new WaitForSeconds(2f);

        tay_gap_trai.Play("tay don lam viec");
        vien_dan_chay.Play("vien dan tren ban nhan dan bien mat");

        khoi_lui.Play("lui ve chung");
        bannhandan.Play("trai di ra");




        banh_rang_nho_trai.quay = false;


    }


    IEnumerator truyendan1()
    {
        co_cau_xep_dan_trai.Play("co_cau_xep_dan");
        





        yield return new WaitForSeconds(1f);

    }


    /// <summary>
    /// from and to are captured once, and to is from times Euler(axis * angle), so the turn is
    /// about the object's own axes. For example, (0, 1, 0) with 15 gives a 15 degree turn about
    /// local Y. A duration of 0 or less skips the loop and snaps straight to to.
    /// </summary>
    IEnumerator Rotate(GameObject doi_tuong, Vector3 axis,float angle,float duration = 1f)
    {
        Quaternion from = doi_tuong.transform.rotation;
        Quaternion to = doi_tuong.transform.rotation;
        to *= Quaternion.Euler(axis * angle);

        float elapsed = 0;
        while (elapsed < duration)
        {
            doi_tuong.transform.rotation = Quaternion.Slerp(from, to, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        doi_tuong.transform.rotation = to;
    }

    /// <summary>
    /// Moves in world space. A duration of 0 or less skips the loop and sets the target directly.
    /// </summary>
    IEnumerator di_chuyen(GameObject doi_tuong, Vector3 diem_toi, float duration = 1f)
    {
        Vector3 from = doi_tuong.transform.position;
        float elapsed = 0;
        while (elapsed < duration)
        {
            // Lerps from the start, so the move is spread evenly over duration. The final line
            // lands on the exact target.
            doi_tuong.transform.position = Vector3.Lerp(from, diem_toi, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        doi_tuong.transform.position = diem_toi;
    }
    /// <summary>
    /// Same as di_chuyen, but the target is the start position shifted by kc along world x.
    /// </summary>
    IEnumerator di_chuyen1(GameObject doi_tuong, float kc, float duration = 1f)
    {
        Vector3 from = doi_tuong.transform.position;
        Vector3 diem_toi = from + new Vector3(kc, 0,0);
        float elapsed = 0;
        while (elapsed < duration)
        {
            doi_tuong.transform.position = Vector3.Lerp(from, diem_toi, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        doi_tuong.transform.position = diem_toi;
    }

    /// <summary>
    /// Reloading rebuilds every field from the scene. Time.timeScale is global and survives the
    /// load, so a paused game stays paused until Resume runs.
    /// </summary>
    public void ReloadScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        
    }
    /// <summary>
    /// With timeScale at 0, WaitForSeconds never ends and Time.deltaTime is 0, so every running
    /// coroutine here freezes. Honghoc's timeScale changes share the same global value.
    /// </summary>
    public void Pausing()
    {
        Time.timeScale = 0f;
    }
    public void Resume()
    {
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Hides the ammunition objects and spins the left shaft gear for 3 s while two animators play.
    /// </summary>
    public void honghoc()
    {
        StartCoroutine(namchamdienhoatdong());
    }
    IEnumerator namchamdienhoatdong()
    {
        bang_dan.SetActive(false);
        Chuoi_dan.SetActive(false);
        hop_truyen_dan.SetActive(false);
        banh_rang_truc_trai.quay = true;
        namchamdien.Play("danhtratbanhcoc");
        cocaudanhtratbanhcoc.Play("cocaudanhtratbanhcoc");
        yield return new WaitForSeconds(3f);
        banh_rang_truc_trai.quay = false;
        

    }

    /// <summary>
    /// Starts the left shaft gear at once. The later coroutine hides the same objects as honghoc
    /// after 4 s, sets the gear again and stops it at about 7 s.
    /// </summary>
    public void honghoc2()
    {
        
        tiepdanbangtay.SetActive(false);
        viendanhonghoc.SetActive(true);
        banh_rang_truc_trai.quay = true;
        cocauxulysuco.Play("cocauxulysuco - Copy");
        StartCoroutine(danhtratbanhcoc());
    }

    IEnumerator danhtratbanhcoc()
    {
        yield return new WaitForSeconds(4f);
        bang_dan.SetActive(false);
        Chuoi_dan.SetActive(false);
        hop_truyen_dan.SetActive(false);
        banh_rang_truc_trai.quay = true;
        cocaudanhtratbanhcoc.Play("cocaudanhtratbanhcoc");
        yield return new WaitForSeconds(3f);
        banh_rang_truc_trai.quay = false;
    }
    /// <summary>
    /// Hides the round and hand-feed objects, then plays the failed-grip arm move. After 4 s the
    /// round reappears and the left shaft gear starts; nothing on this path stops it.
    /// </summary>
    public void taylackhongbatduocdan()
    {
        viendansuco.SetActive(false);
        tiepdanbangtay.SetActive(false);
        tay_gap_trai.Play("tay don di xuong khong gap duoc");
        StartCoroutine(taylackhongbatduocdanhd());

    }
    IEnumerator taylackhongbatduocdanhd()
    {
        yield return new WaitForSeconds(4f);
        viendanhonghoc.SetActive(true);
        banh_rang_truc_trai.quay = true;
        tay_gap_trai.Play("tay don di len mang tong dan gap su co");
    }

    /// <summary>
    /// At t = 1 it plays the arm, round, recoil and tray states and stops the small gear. At t = 6
    /// it shows viendansuco again and lowers the arm.
    /// </summary>
    public void bantruotbitreo()
    {
        viendansuco.SetActive(false);
        StartCoroutine(bantruotbitreohd());
    }
    IEnumerator bantruotbitreohd()
    {
        yield return new WaitForSeconds(1f);
        tay_gap_trai.Play("tay don di len mang tong dan");
        vien_dan_chay.Play("vien dan tren ban nhan dan bien mat");

        khoi_lui.Play("lui ve chung");
        bannhandan.Play("trai di ra 0");




        banh_rang_nho_trai.quay = false;
        yield return new WaitForSeconds(5f);
        viendansuco.SetActive(true);
        tay_gap_trai.Play("tay don di xuong");

    }
    /// <summary>
    /// Plays the same set of states at once; 5 s later the arm and tray play their next states.
    /// </summary>
    public void chackhongnha()
    {
        viendansuco.SetActive(false);
        StartCoroutine(chackhongnhahd());
    }
    IEnumerator chackhongnhahd()
    {
        tay_gap_trai.Play("tay don di len mang tong dan");
        vien_dan_chay.Play("vien dan tren ban nhan dan bien mat");

        khoi_lui.Play("lui ve chung");
        bannhandan.Play("trai di ra 0");
        banh_rang_nho_trai.quay = false;
        yield return new WaitForSeconds(5f);
        tay_gap_trai.Play("tay don di xuong khong nha chac");
        bannhandan.Play("trai di vao");
    }
    public void condoi()
    {
        
    }

    public void bodongngathoatdong()
    {
        StartCoroutine(bodongngathd());
    }
    IEnumerator bodongngathd()
    {

        yield return new WaitForSeconds(1f);
        cocaudongngatmachtruyen.Play("cocaudongngatmachtruyen");

    }


    public void condoibihong()
    {
        StartCoroutine(condoibihonghd());
    }
    /// <summary>
    /// Runs the truyendan shift after a 1 s delay but skips the stacker animation. The final 2 s
    /// wait outlasts the extra move, which ends about 1.25 s after the shift starts.
    /// </summary>
    IEnumerator condoibihonghd()
    {
        
        yield return new WaitForSeconds(1f);
        cannen.Play("can nen");
        for (int n = 0; n <= 20; n++)
        {
            StartCoroutine(di_chuyen(vien_dan[n], diem_den[n + 1], 1f));
            vien_dan[n].name = "vien_dan_chuyen_dong (" + (n + 1) + ")";

        }


        Destroy(vien_dan[21]);
        yield return new WaitForSeconds(0.25f);
        // vien_dan[20] still holds the round that is moving into slot 21, because the array is
        // rebuilt only below. Both moves drive it, and this one finishes 0.25 s after the first,
        // so it lands kccuoi past slot 21 on x.
        StartCoroutine(di_chuyen(vien_dan[20], diem_den[21] + new Vector3(kccuoi, 0, 0), 1f));
        GameObject taoviendanmoi;
        taoviendanmoi = Instantiate(taoviendan, diem_den[0], Quaternion.Euler(0, 0, 183));
        taoviendanmoi.name = "vien_dan_chuyen_dong (" + 0 + ")";
        taoviendanmoi.transform.SetParent(chuoi_dan);
        taoviendanmoi.transform.localScale = new Vector3(1, 1, 1);
        vien_dan[0] = taoviendanmoi;
        diem_den[0] = taoviendanmoi.transform.position;
        for (int n = 1; n <= 21; n++)
        {
            vien_dan[n] = GameObject.Find("vien_dan_chuyen_dong (" + n + ")");

        }
        

        yield return new WaitForSeconds(2f);
        // After the rebuild, vien_dan[21] is the round renamed from slot 20, which was pushed
        // kccuoi past slot 21. Hiding it removes the overshot round.
        vien_dan[21].SetActive(false);
    }



}
