/*
 * Drives dieu_khien_vien_dan through its numbered stages and checks the camera target, animator
 * states, active rounds and the tray's z position after each one. Ship reads the Cameraviendan
 * component's current target and TrayZ the z of hop_nhan_dan, both read fresh at each assert.
 * Stages are advanced by hand with giaidoan2, rerun with quaylai or left to the playgame timer.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RoundTests : Scenes
{
    static GameObject Ship => Object.FindObjectOfType<Cameraviendan>().m_ship;
    static float TrayZ => O("hop_nhan_dan").transform.position.z;

    [Fact]
    public void Giaidoan2_steps_through_the_stages_skipping_0_and_3_and_stops_after_12()
    {
        dieu_khien_vien_dan d = Run<dieu_khien_vien_dan>("kc=2", "s=1", "d=1");
        // k starts at -2 before any stage has run.
        Assert.Equal(-2, d.k);
        Assert.False(On("vien_dan_1") || On("vien_dan_gap"));
        var ks = new List<int>();
        // Next presses giaidoan2, waits 4.1 s so the stage's timed moves finish, then records k.
        void Next()
        {
            Go("giaidoan2", "wait=4.1");
            ks.Add(d.k);
        }

        Next();
        Assert.Same(O("hop_doi_toc"), Ship);
        Next();
        Assert.Same(O("co_cau_xep_dan_hoat_dong"), Ship);
        Assert.Equal("co_cau_xep_dan_lien_tuc", Anim("co_cau_xep_dan_trai"));
        Next();
        Assert.Same(O("vien_dan_chuyen_dong"), Ship);
        Assert.Equal("vien dan di len vi tri gap", Anim("vien_dan"));
        Next();
        Assert.Equal("ban nhan dan di ra", Anim("Hop_nhan_dan_phan_lac"));
        Assert.Equal("lui ve", Anim("khoi_lui"));
        Near(2, TrayZ);
        Next();
        Assert.Same(O("vien_dan_gap"), Ship);
        Assert.True(On("vien_dan_gap") && !On("vien_dan_chuyen_dong"));
        Assert.Equal("ban nhan dan di vao", Anim("Hop_nhan_dan_phan_lac"));
        Near(0, TrayZ);

        // quaylai leaves k at 5 and the tray at z = 0, so the next press still goes on to k = 6.
        Go("quaylai", "wait=1.1");
        Assert.Equal(5, d.k);
        Near(0, TrayZ);

        Next();
        Assert.Equal("tay don roi vien dan", Anim("tay_gap_trai"));
        Assert.True(On("vien_dan_1") && !On("vien_dan_gap"));
        Next();
        Assert.Same(O("phanlac"), Ship);
        Next();
        Near(-1, O("vien_dan_1").transform.position.z);
        for (int n = 0; n < 6; n++) Next();
        Assert.Equal("ban nhan dan di ra 4", Anim("Hop_nhan_dan_phan_lac"));
        // The recorded values skip 0 and 3, and the last two are both 13: once the final stage has
        // run, further presses leave k unchanged.
        Assert.Equal(new[] { -1, 1, 2, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 13 }, ks);
    }

    [Fact]
    public void Quaylai_runs_the_stage_before_the_one_just_run_across_the_skips()
    {
        // After three stages quaylai plays the path animation and resets co_cau_xep_dan_trai to
        // New State, keeping k at 2; after two stages it reruns the first stage, sending the
        // camera back to hop_doi_toc with k still 1.
        dieu_khien_vien_dan d = Run<dieu_khien_vien_dan>("giaidoan2", "giaidoan2", "giaidoan2");
        Go("quaylai");
        Assert.Equal("vien dan di tren duong dan", Anim("vien_dan"));
        Assert.Equal("New State", Anim("co_cau_xep_dan_trai"));
        Assert.Equal(2, d.k);

        d = Run<dieu_khien_vien_dan>("giaidoan2", "giaidoan2");
        Go("quaylai");
        Assert.Same(O("hop_doi_toc"), Ship);
        Assert.Equal(1, d.k);
    }

    [Fact]
    public void Playgame_runs_the_stages_on_its_timer_and_thu_slides_the_tray()
    {
        // Under playgame the first stage is running by 0.9 s and the second by 1.1 s; later stages
        // follow at the gaps checked below, and by 0.9 + 0.2 + 1 + 3 + 4 + 4 + 24 = 37.1 s the run
        // has ended with k back at -2.
        dieu_khien_vien_dan d = Run<dieu_khien_vien_dan>("kc=2", "s=1", "playgame", "wait=0.9");
        Assert.Same(O("hop_doi_toc"), Ship);
        Go("wait=0.2");
        Assert.Same(O("co_cau_xep_dan_hoat_dong"), Ship);
        Go("wait=1");
        Assert.Equal("vien dan di len vi tri gap", Anim("vien_dan"));
        Go("wait=3");
        Assert.Equal("ban nhan dan di ra", Anim("Hop_nhan_dan_phan_lac"));
        Go("wait=4");
        Assert.Same(O("vien_dan_gap"), Ship);
        Go("wait=4");
        Assert.Same(O("phanlac"), Ship);
        Go("wait=24");
        Assert.Equal("ban nhan dan di ra 4", Anim("Hop_nhan_dan_phan_lac"));
        Assert.Equal(-2, d.k);

        // thu on its own moves the tray to z = 2 and plays tien len on khoi_lui.
        Run<dieu_khien_vien_dan>("kc=2", "s=1", "thu", "wait=1.1");
        Near(2, TrayZ);
        Assert.Equal("tien len", Anim("khoi_lui"));
    }

    [Fact]
    public void Pausing_holds_the_stages_until_resume_and_reload_builds_afresh()
    {
        // Five paused seconds leave the first stage showing; one second after Resume the second
        // stage has started.
        Run<dieu_khien_vien_dan>("playgame", "Pausing", "wait=5");
        Assert.Same(O("hop_doi_toc"), Ship);
        Go("Resume", "wait=1.1");
        Assert.Same(O("co_cau_xep_dan_hoat_dong"), Ship);

        MonoBehaviour old = Host.script;
        // After the reload k is back at -2 and the camera follows m_ship again.
        Go("giaidoan2", "ReloadScene", "wait=0.02");
        Assert.NotSame(old, Host.script);
        Assert.Equal(-2, ((dieu_khien_vien_dan)Host.script).k);
        Assert.Same(O("m_ship"), Ship);
    }
}
