/*
 * Checks the fault buttons of the GameController and Honghoc scenes. Each test runs a scene with
 * steps in the host's command syntax, then asserts which objects are hidden, which Animator state
 * each object last played, and when. Timings are bracketed by two waits: a state absent after 0.9
 * seconds and present after 1.1 is played at about one second.
 */
using UnityEngine;
using Xunit;

public class FaultTests : Scenes
{
    /// <summary>
    /// Asserts each named object is off, passing the name as the message so a failure says which
    /// one.
    /// </summary>
    static void Hidden(params string[] names)
    {
        foreach (string name in names) Assert.False(On(name), name);
    }

    [Fact]
    public void GameController_magnet_faults_hide_the_belt_and_jolt_the_gear()
    {
        Run<GameController>("honghoc");
        Hidden("bang_dan", "Chuoi_dan", "hop_truyen_dan");
        Assert.Equal("danhtratbanhcoc", Anim("namchamdien"));
        Assert.Equal("cocaudanhtratbanhcoc", Anim("cocaudanhtratbanhcoc"));
        Assert.True(Turning("banh_rang_truc_trai"));
        // The gear turns right after the magnet fault and has stopped within 3.1 seconds.
        Go("wait=3.1");
        Assert.False(Turning("banh_rang_truc_trai"));

        // The second magnet fault first shows the spare round and the belt, and hides the belt
        // only after about four seconds.
        Run<GameController>("honghoc2");
        Assert.True(On("vien_dan_san_hong_hoc") && On("bang_dan"));
        Hidden("tiep dan bang tay");
        Assert.Equal("cocauxulysuco - Copy", Anim("cocauxulysuco"));
        Assert.Null(Anim("cocaudanhtratbanhcoc"));
        Go("wait=4.1");
        Hidden("bang_dan", "Chuoi_dan", "hop_truyen_dan");
        Assert.Equal("cocaudanhtratbanhcoc", Anim("cocaudanhtratbanhcoc"));
        Go("wait=3");
        Assert.False(Turning("banh_rang_truc_trai"));
    }

    [Fact]
    public void GameController_arm_and_tray_faults_play_their_states_in_time()
    {
        Run<GameController>("taylackhongbatduocdan");
        Hidden("viendansuco", "tiep dan bang tay", "vien_dan_san_hong_hoc");
        Assert.Equal("tay don di xuong khong gap duoc", Anim("tay_gap_trai"));
        Go("wait=4.1");
        Assert.True(On("vien_dan_san_hong_hoc") && Turning("banh_rang_truc_trai"));
        Assert.Equal("tay don di len mang tong dan gap su co", Anim("tay_gap_trai"));

        // The arm plays nothing up to 0.9 seconds and has moved by 1.1; five seconds later the
        // fault round is shown and the arm goes down again.
        Run<GameController>("bantruotbitreo", "wait=0.9");
        Assert.Null(Anim("tay_gap_trai"));
        Go("wait=0.2");
        Assert.Equal("tay don di len mang tong dan", Anim("tay_gap_trai"));
        Assert.Equal("vien dan tren ban nhan dan bien mat", Anim("vien_dan_chay"));
        Assert.Equal("lui ve chung", Anim("khoi_lui"));
        Assert.Equal("trai di ra 0", Anim("bannhandan"));
        Hidden("viendansuco");
        Go("wait=5");
        Assert.True(On("viendansuco"));
        Assert.Equal("tay don di xuong", Anim("tay_gap_trai"));

        Run<GameController>("chackhongnha");
        Assert.Equal("tay don di len mang tong dan", Anim("tay_gap_trai"));
        Assert.Equal("trai di ra 0", Anim("bannhandan"));
        Go("wait=5.1");
        Assert.Equal("tay don di xuong khong nha chac", Anim("tay_gap_trai"));
        Assert.Equal("trai di vao", Anim("bannhandan"));
    }

    [Fact]
    public void GameController_breaker_and_rammer_faults()
    {
        Run<GameController>("bodongngathoatdong", "wait=0.9");
        Assert.Null(Anim("cocaudongngatmachtruyen"));
        Go("wait=0.2");
        Assert.Equal("cocaudongngatmachtruyen", Anim("cocaudongngatmachtruyen"));

        // kccuoi=3 sets that script field before Start, since field steps do not start the first
        // frame.
        Run<GameController>("kccuoi=3");
        // The round is held by reference, so the asserts below see the same object renamed to
        // number 21, moved past x 21.5, then inactive.
        GameObject round = O("vien_dan_chuyen_dong (20)");
        Go("condoibihong", "wait=1.1");
        Assert.Equal("can nen", Anim("cannen"));
        Go("wait=2.2");
        Assert.Equal("vien_dan_chuyen_dong (21)", round.name);
        Assert.True(round.transform.position.x > 21.5f);
        Go("wait=1");
        Assert.False(round.active);
    }

    [Fact]
    public void Honghoc_runs_the_double_speed_cycle_and_restores_normal_time()
    {
        // With timeScale 2, each 0.02 s real frame reports 0.04 s of deltaTime, so a change
        // between 1.9 and 2.1 real seconds falls at 3.8 to 4.2 seconds of scaled time.
        Run<Honghoc>("chukygapdoi");
        Assert.Equal(2f, Time.timeScale);
        Assert.Equal("tay don di xuong", Anim("tay_gap_trai"));
        Assert.Equal("lui ve chung", Anim("khoi_lui"));
        Assert.Equal("ban nhan dan di ra 4", Anim("Hop_nhan_dan_phan_lac"));
        Go("wait=1.9");
        Assert.Equal("tay don di xuong", Anim("tay_gap_trai"));
        Go("wait=0.2");
        Assert.Equal("tay don di len ban nhan dan bi treo", Anim("tay_gap_trai"));
        Assert.Equal("tien len", Anim("khoi_lui"));
        Assert.Equal("ban nhan dan di vao nua chu ky", Anim("Hop_nhan_dan_phan_lac"));
        Go("wait=2");
        Assert.Equal(1f, Time.timeScale);

        // Pressing thoigianbandau after the double-speed cycle brings the speed straight back to
        // normal.
        Run<Honghoc>("chukygapdoi", "thoigianbandau");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Honghoc_faults_play_their_states_in_time()
    {
        // Two faults are pressed together, and both play their states by 1.1 seconds.
        Run<Honghoc>("bantruotbitreo", "condoikhongve", "wait=1.1");
        Assert.Equal("tay don di xuong", Anim("tay_gap_trai"));
        Assert.Equal("ban nhan dan di ra 2", Anim("Hop_nhan_dan_phan_lac"));
        Assert.Equal("lui ve chung", Anim("khoi_lui"));
        Assert.Equal("co_cau_xep_dan_lien_tuc_gap_suco", Anim("con_doi"));
        Go("wait=5");
        Assert.Equal("tay don di len ban nhan dan bi treo", Anim("tay_gap_trai"));

        Run<Honghoc>("chackhongnha");
        Assert.Equal("ban nhan dan di vao 2", Anim("Hop_nhan_dan_phan_lac"));
        Go("wait=4.1");
        Assert.Equal("ban nhan dan di ra khong co dan", Anim("Hop_nhan_dan_phan_lac"));
    }
}
