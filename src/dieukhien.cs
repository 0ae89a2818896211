/*
 * Switches a scene between an overview and close-ups of individual parts. It does this by turning
 * part models and their labels on or off, enabling or disabling the sodokhoi image, and moving a
 * camera. The methods are public with no parameters, in the shape of UI button handlers. Start
 * sets the first state: only phao_176 is visible, and the control panel and all labels are hidden.
 * Each part method selects one part, moves the camera to that part's anchor and assigns the part
 * to the ShipCamera found in Start. chuc_nang returns to the overview, and mo_bang_dieu_khien
 * opens or closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no state of its own beyond j. The current view is defined only by which of the referenced
/// GameObjects are active.
/// </summary>
public class dieukhien : MonoBehaviour
{
    /// <summary>
    /// Found once in Start and only written to afterwards, through its m_ship field.
    /// </summary>
    private ShipCamera m_cam;

    /// <summary>
    /// Hidden through the Image's enabled flag, so its GameObject stays active. Start and
    /// mo_bang_dieu_khien enable it, while chuc_nang and every part method disable it.
    /// </summary>
    public Image sodokhoi;
    /// <summary>
    /// Only the world position of this object is written, by the part methods. Its rotation is
    /// never set here.
    /// </summary>
    public GameObject camera;

    // gọi Gameobject phao 176
    public GameObject phao_176;
    /// <summary>
    /// phao_176 and these part models are kept mutually exclusive. Start and chuc_nang show only
    /// phao_176, and each part method shows only its own model.
    /// </summary>
    public GameObject bo_truyen_dong_ttd;
    public GameObject hop_doi_toc_phan_phoi;
    public GameObject hop_doi_toc_tiep_dan;
    public GameObject bang_tai;
    public GameObject co_cau_xep_dan;
    public GameObject may_nang_dan;
    public GameObject btd_tay_lac;
    public GameObject tay_lac;
    public GameObject btd_td_bang_tay;
    public GameObject btddmtd;
    // gọi Gameobject vị trí
    public GameObject vt_bo_truyen_dong;
    /// <summary>
    /// Anchor objects, read only for their world position, which each matching part method copies
    /// onto the camera.
    /// </summary>
    public GameObject vt_hop_doi_toc_phan_phoi;
    public GameObject vt_hdt_tiep_dan;
    public GameObject vt_bang_tai;
    public GameObject vt_co_cau_xep_dan;
    public GameObject vt_may_nang_dan;
    public GameObject vt_btd_tay_lac;
    public GameObject vt_tay_lac;
    public GameObject vt_btd_td_bang_tay;

    // gọi vật thể khác
    public GameObject bang_dieu_khien;

    // gọi nhãn
    public GameObject nl_chung;
    /// <summary>
    /// Each nl_ label is shown only while its own part is selected. nl_chung is shown only by
    /// chuc_nang, and mo_bang_dieu_khien hides every label.
    /// </summary>
    public GameObject nl_bo_truyen_dong;
    public GameObject nl_hop_doi_toc_phan_phoi;
    public GameObject nl_hdt_tiep_dan;
    public GameObject nl_bang_tai;
    public GameObject nl_co_cau_xep_dan;
    public GameObject nl_may_nang_dan;
    public GameObject nl_btd_tay_lac;
    public GameObject nl_tay_lac;
    public GameObject nl_btd_td_bang_tay;
    /// <summary>
    /// Hidden by Start with the other labels; only btddongmachtiepdan shows it.
    /// </summary>
    public GameObject nl_btddmtd;

    /// <summary>
    /// True after any of the nine part methods runs, and false after Start, mo_bang_dieu_khien or
    /// chuc_nang. It is public, so other components can read which kind of view is current.
    /// </summary>
    public bool j = false;

    // Start is called before the first frame update
    void Start()
    {
        // Sets every referenced object explicitly, so the first frame does not depend on how the
        // objects were saved in the scene. An unassigned reference throws here, and the steps
        // after it do not run.
        sodokhoi.enabled = true;
        // Returns null if the scene has no active ShipCamera. In that case each part method throws
        // at its m_ship assignment, after its visibility changes and camera move have already been
        // made.
        m_cam = FindObjectOfType<ShipCamera>();
        //ẩn bảng điều khiển
        bang_dieu_khien.SetActive(false);
        // ẩn nhãn 
        nl_chung.SetActive(false);
        nl_bo_truyen_dong.SetActive(false);
        nl_hop_doi_toc_phan_phoi.SetActive(false);
        nl_hdt_tiep_dan.SetActive(false);
        nl_bang_tai.SetActive(false);
        nl_co_cau_xep_dan.SetActive(false);
        nl_may_nang_dan.SetActive(false);
        nl_tay_lac.SetActive(false);
        nl_btd_tay_lac.SetActive(false);
        nl_btd_td_bang_tay.SetActive(false);
        nl_btddmtd.SetActive(false);
        // active phao 
        phao_176.SetActive(true);
        bo_truyen_dong_ttd.SetActive(false);
        hop_doi_toc_phan_phoi.SetActive(false);
        hop_doi_toc_tiep_dan.SetActive(false);
        bang_tai.SetActive(false);
        co_cau_xep_dan.SetActive(false);
        may_nang_dan.SetActive(false);
        btd_tay_lac.SetActive(false);
        tay_lac.SetActive(false);
        btd_td_bang_tay.SetActive(false);
        // Reset here so the first state reads the same as after chuc_nang.
        j = false;
        btddmtd.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Opens or closes the control panel and clears all labels, but leaves the part models, camera
    /// position and m_ship unchanged. After a part view, the selected model therefore stays visible
    /// behind the panel.
    /// </summary>
    public void mo_bang_dieu_khien()
    {
        j = false;
        // Toggles on the panel's current state. The first call after Start opens it, because Start
        // hid it, and a call after any part method opens it again, because those methods hide it.
        if (bang_dieu_khien.active == false)
            {
                bang_dieu_khien.SetActive(true);
            }
            else
            {
                bang_dieu_khien.SetActive(false);
            }
        // Runs whether the panel was just opened or closed, so both directions clear every label,
        // including nl_chung.
        nl_chung.SetActive(false);
        nl_bo_truyen_dong.SetActive(false);
        nl_hop_doi_toc_phan_phoi.SetActive(false);
        nl_hdt_tiep_dan.SetActive(false);
        nl_bang_tai.SetActive(false);
        nl_co_cau_xep_dan.SetActive(false);
        nl_may_nang_dan.SetActive(false);
        nl_tay_lac.SetActive(false);
        nl_btd_tay_lac.SetActive(false);
        nl_btd_td_bang_tay.SetActive(false);
        nl_btddmtd.SetActive(false);
        // Restored so the image shows again after a part method or chuc_nang turned it off.
        sodokhoi.enabled = true;
    

    }

    /// <summary>
    /// Returns to the overview: shows nl_chung and phao_176, hides every part model and every other
    /// label, and turns off sodokhoi. The camera position, m_ship and the control panel are not
    /// touched, so the camera stays where the last part method put it.
    /// </summary>
    public void chuc_nang()
    { 
        j = false;
        // nhãn
        nl_chung.SetActive(true);
        nl_bo_truyen_dong.SetActive(false);
        nl_hop_doi_toc_phan_phoi.SetActive(false);
        nl_hdt_tiep_dan.SetActive(false);
        nl_bang_tai.SetActive(false);
        nl_co_cau_xep_dan.SetActive(false);
        nl_may_nang_dan.SetActive(false);
        nl_tay_lac.SetActive(false);
        nl_btd_tay_lac.SetActive(false);
        nl_btd_td_bang_tay.SetActive(false);
        nl_btddmtd.SetActive(false);

        // thiết bị nổi
        phao_176.SetActive(true);
        bo_truyen_dong_ttd.SetActive(false);
        hop_doi_toc_phan_phoi.SetActive(false);
        hop_doi_toc_tiep_dan.SetActive(false);
        bang_tai.SetActive(false);
        co_cau_xep_dan.SetActive(false);
        may_nang_dan.SetActive(false);
        btd_tay_lac.SetActive(false);
        tay_lac.SetActive(false);
        btd_td_bang_tay.SetActive(false);
        btddmtd.SetActive(false);

        // Disabled here, whereas Start enables it alongside the same phao_176-only model state, so
        // the two overview states differ only in this image, nl_chung and the panel.
        sodokhoi.enabled = false;
    }

    /// <summary>
    /// Template for the nine part methods: set j, hide every other model and label and the panel,
    /// show one model and its label, disable sodokhoi, move the camera to the matching anchor and
    /// assign the model to m_cam. Because every object is set explicitly, the result does not
    /// depend on the previous view. A new part needs its own SetActive(false) added to Start and to
    /// every one of these methods to keep that property.
    /// </summary>
    public void bo_truyen_dong() 
    {

        j = true;
        sodokhoi.enabled = false;
        phao_176.SetActive(false);
        bo_truyen_dong_ttd.SetActive(true);
        hop_doi_toc_phan_phoi.SetActive(false);
        hop_doi_toc_tiep_dan.SetActive(false);
        bang_tai.SetActive(false);
        co_cau_xep_dan.SetActive(false);
        may_nang_dan.SetActive(false);
        btd_tay_lac.SetActive(false);
        tay_lac.SetActive(false);
        btd_td_bang_tay.SetActive(false);
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
        // Selecting a part closes the panel, so the next mo_bang_dieu_khien call opens it again.
        bang_dieu_khien.SetActive(false);
        nl_chung.SetActive(false);
        nl_bo_truyen_dong.SetActive(true);
        nl_hop_doi_toc_phan_phoi.SetActive(false);
        nl_hdt_tiep_dan.SetActive(false);
        nl_bang_tai.SetActive(false);
        nl_co_cau_xep_dan.SetActive(false);
        nl_may_nang_dan.SetActive(false);
        nl_tay_lac.SetActive(false);
        nl_btd_tay_lac.SetActive(false);
        nl_btd_td_bang_tay.SetActive(false);
        // Only the position is copied, and the camera keeps whatever rotation it already had.
        camera.transform.position = vt_bo_truyen_dong.transform.position;
        // Points the ShipCamera's m_ship at the same model that was just activated above.
        m_cam.m_ship = bo_truyen_dong_ttd;
        
    }

    /// <summary>
    /// Same steps as bo_truyen_dong, applied to hop_doi_toc_phan_phoi with its label and anchor.
    /// Here btddmtd and its label are hidden first rather than in the middle, which leads to the
    /// same end state.
    /// </summary>
    public void hopdoitocphanphoi()    // đổi camera ở hộp đổi tốc phân phối
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(true);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(true);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_hop_doi_toc_phan_phoi.transform.position;
            // The model assigned here matches the one made active above, as in every part method.
            m_cam.m_ship = hop_doi_toc_phan_phoi;
    }

    /// <summary>
    /// Same steps as hopdoitocphanphoi, applied to hop_doi_toc_tiep_dan with nl_hdt_tiep_dan and
    /// the vt_hdt_tiep_dan anchor.
    /// </summary>
    public void hopdoitoctiepdan()    // đổi camera ở hộp đổi tốc tiếp dẫn
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(true);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(true);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_hdt_tiep_dan.transform.position;
            m_cam.m_ship = hop_doi_toc_tiep_dan;
    }

    /// <summary>
    /// Shows only bang_tai and nl_bang_tai, then places the camera at vt_bang_tai.
    /// </summary>
    public void bangtai()
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(true);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(true);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_bang_tai.transform.position;
            m_cam.m_ship = bang_tai;
    }

    /// <summary>
    /// Shows only co_cau_xep_dan and its label, then places the camera at vt_co_cau_xep_dan.
    /// </summary>
    public void cocauxepdan()
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(true);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(true);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_co_cau_xep_dan.transform.position;
            m_cam.m_ship = co_cau_xep_dan;
    }

    /// <summary>
    /// Shows only may_nang_dan and its label, then places the camera at vt_may_nang_dan.
    /// </summary>
    public void maynangdan()
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(true);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(true);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_may_nang_dan.transform.position;
            m_cam.m_ship = may_nang_dan;
    }

    /// <summary>
    /// Shows only tay_lac and nl_tay_lac. It is distinct from btdtaylac, which shows btd_tay_lac.
    /// </summary>
    public void taylac()
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(true);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(true);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_tay_lac.transform.position;
            m_cam.m_ship = tay_lac;
    }

    /// <summary>
    /// Shows only btd_tay_lac and nl_btd_tay_lac, then places the camera at vt_btd_tay_lac.
    /// </summary>
    public void btdtaylac()
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(true);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(true);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_btd_tay_lac.transform.position;
            m_cam.m_ship = btd_tay_lac;

    }

    /// <summary>
    /// Shows only btd_td_bang_tay and its label, then places the camera at vt_btd_td_bang_tay.
    /// </summary>
    public void btdtdbangtay()
    {
        j = true;
        btddmtd.SetActive(false);
        nl_btddmtd.SetActive(false);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(true);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(true);
            camera.transform.position = vt_btd_td_bang_tay.transform.position;
            m_cam.m_ship = btd_td_bang_tay;

    }

    /// <summary>
    /// The only method that turns btddmtd and nl_btddmtd on. Every other method, including Start,
    /// turns them off.
    /// </summary>
    public void btddongmachtiepdan()
    {
        j = true;
        btddmtd.SetActive(true);
        nl_btddmtd.SetActive(true);
            sodokhoi.enabled = false;
            phao_176.SetActive(false);
            bo_truyen_dong_ttd.SetActive(false);
            hop_doi_toc_phan_phoi.SetActive(false);
            hop_doi_toc_tiep_dan.SetActive(false);
            bang_tai.SetActive(false);
            co_cau_xep_dan.SetActive(false);
            may_nang_dan.SetActive(false);
            btd_tay_lac.SetActive(false);
            tay_lac.SetActive(false);
            btd_td_bang_tay.SetActive(false);
            bang_dieu_khien.SetActive(false);
            nl_chung.SetActive(false);
            nl_bo_truyen_dong.SetActive(false);
            nl_hop_doi_toc_phan_phoi.SetActive(false);
            nl_hdt_tiep_dan.SetActive(false);
            nl_bang_tai.SetActive(false);
            nl_co_cau_xep_dan.SetActive(false);
            nl_may_nang_dan.SetActive(false);
            nl_tay_lac.SetActive(false);
            nl_btd_tay_lac.SetActive(false);
            nl_btd_td_bang_tay.SetActive(false);
            camera.transform.position = vt_btd_td_bang_tay.transform.position;
            // m_ship receives btddmtd, the model made active at the top of this method.
            m_cam.m_ship = btddmtd;
    }
}
