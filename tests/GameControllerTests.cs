/*
 * Exercises GameController through the shared Scenes helpers. Each test builds the scene with Run,
 * feeds button names and timed steps through Go, then checks animator states, which parts turn,
 * which images show and where objects end up. Ship reads the object the Camerahdc component is
 * following, so asserting on it checks where the camera was sent. Round finds a moving round by
 * its numbered slot name, because the tests follow rounds through their names.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameControllerTests : Scenes
{
    /// <summary>
    /// Looked up afresh on each use, so it gives the camera's target at the moment of the assert.
    /// </summary>
    static GameObject Ship => Object.FindObjectOfType<Camerahdc>().m_ship;
    /// <summary>
    /// Names shift as rounds move, so Round(1) can be a different object after a napdan than before
    /// it.
    /// </summary>
    static GameObject Round(int n) => O("vien_dan_chuyen_dong (" + n + ")");

    [Fact]
    public void Chay_moves_the_arms_and_reverses_them_after_five_seconds()
    {
        // 4.9 seconds is just short of the five-second switch, so the first pair of states must
        // still be showing; 0.2 more crosses it and both arms reverse.
        Run<GameController>("chay", "wait=4.9");
        Assert.Equal("tay phai di len", Anim("tay_gap_phai"));
        Assert.Equal("tay don di xuong 1", Anim("tay_gap_trai"));
        Go("wait=0.2");
        Assert.Equal("tay phai di xuong", Anim("tay_gap_phai"));
        Assert.Equal("tay don di len 1", Anim("tay_gap_trai"));
    }

    [Fact]
    public void The_27v_buttons_swap_the_indicators()
    {
        Run<GameController>();
        Assert.False(Shown("v1"));
        Go("bat27v");
        // Each button enables one indicator image and disables the other.
        Assert.True(Shown("v1") && !Shown("v0"));
        Go("tat27v");
        Assert.True(!Shown("v1") && Shown("v0"));
    }

    [Fact]
    public void The_motor_switches_only_after_the_arrow()
    {
        // Pressing dongcodienmo before the arrow has been turned must change nothing.
        GameController g = Run<GameController>("dongcodienmo");
        Assert.False(Shown("pabota1") || Turning("truc_quay"));

        Go("mui_ten");
        // The arrow moves k from 0 to 1 and turns the pointer to 335 degrees about z; a second
        // press returns both to 0.
        Assert.Equal(1, g.k);
        Near(335, O("muiten").transform.eulerAngles.z);
        Go("dongcodienmo");
        Assert.True(Shown("pabota1") && !Shown("pabota0"));
        Assert.True(Turning("truc_doi_toc") && Turning("truc_truyen_doi_toc") && Turning("truc_quay"));
        // Starting the motor also sends the camera to dong_co_dien.
        Assert.Same(O("dong_co_dien"), Ship);
        Go("dongcodientat");
        Assert.True(!Shown("pabota1") && Shown("pabota0"));
        Assert.False(Turning("truc_doi_toc") || Turning("truc_truyen_doi_toc") || Turning("truc_quay"));
        Go("mui_ten");
        Assert.Equal(0, g.k);
        Near(0, O("muiten").transform.eulerAngles.z);
    }

    [Fact]
    public void The_motor_stays_on_once_the_arrow_is_back_and_the_arrow_ignores_other_k()
    {
        // Switching off after the arrow has gone back to k = 0 is ignored, so the motor from the
        // first press keeps running.
        Run<GameController>("mui_ten", "dongcodienmo", "mui_ten", "dongcodientat");
        Assert.True(Shown("pabota1") && Turning("truc_quay"));

        // With k preset to 2 the arrow changes neither k nor the pointer, since it only toggles
        // between 0 and 1.
        GameController g = Run<GameController>("k=2", "mui_ten");
        Assert.Equal(2, g.k);
        Near(0, O("muiten").transform.eulerAngles.z);
    }

    [Fact]
    public void Napdan_moves_every_round_one_slot_up_and_loads_a_new_one_at_slot_0()
    {
        // taoviendan is moved to 9,9,9 before start while the new round is later found at 0,0,0,
        // so the check shows the round is placed by its slot and not left at that point.
        Run<GameController>("taoviendan.position=9,9,9");
        // first holds the object in slot 0 and top the one in slot 21, the last of the 22 slots.
        GameObject first = Round(0), top = Round(21);
        Go("napdan", "wait=2");
        // The round in slot 21 has no slot above it, so it is removed from the player's objects.
        Assert.DoesNotContain(top, Player.objects);
        Assert.Equal("vien_dan_chuyen_dong (1)", first.name);
        Assert.Equal("can nen", Anim("cannen"));
        Assert.Equal("co_cau_xep_dan", Anim("co_cau_xep_dan_trai"));
        // Slots are one unit apart along x, so slot n sits at x = n; e.g. the old slot-0 round,
        // now named (1), sits at x = 1.
        for (int n = 1; n <= 21; n++)
            Near(n, Round(n).transform.position.x);
        // The count stays at 22: one round removed at the top, one created at slot 0.
        Assert.Equal(22, Player.objects.Count(o => o.name.StartsWith("vien_dan_chuyen_dong (")));
        Assert.Same(O("chuoi_dan").transform, Round(0).transform.parent);
        At(0, 0, 0, Round(0).transform.position);
        // The new round is parented to chuoi_dan, placed at the origin and turned to 183 degrees
        // about z.
        Near(183, Round(0).transform.eulerAngles.z);

        // A second load moves the same object on to slot 2 at x = 2, and the round created by the
        // first load takes slot 1.
        Go("napdan", "wait=2");
        Assert.Equal("vien_dan_chuyen_dong (2)", first.name);
        Near(2, first.transform.position.x);
        Near(1, Round(1).transform.position.x);
        Assert.Same(O("chuoi_dan").transform, Round(1).transform.parent);
    }

    [Fact]
    public void Truyen_xich_moves_the_links_one_slot_and_adds_one_at_slot_1()
    {
        Run<GameController>();
        // The chain has five links numbered 1 to 5; each shifts one slot, link 5 is removed and a
        // new link fills slot 1.
        GameObject first = O("xich_dan (1)"), last = O("xich_dan (5)");
        Go("truyen_xich", "wait=2");
        Assert.DoesNotContain(last, Player.objects);
        Assert.Equal("xich_dan (2)", first.name);
        for (int n = 1; n <= 5; n++)
            Near(n, O("xich_dan (" + n + ")").transform.position.x);
        Assert.Same(O("chuoi_xich").transform, O("xich_dan (1)").transform.parent);
    }

    [Fact]
    public void Truyentiepdan_hides_the_top_round_and_feeds_it_to_the_arm()
    {
        // truyentiepdan hides round 21 and activates the single moving round that plays the rise
        // animation.
        Run<GameController>("truyentiepdan");
        Assert.False(Round(21).active);
        Assert.True(On("vien_dan_chuyen_dong"));
        Assert.Equal("vien dan di len vi tri gap", Anim("vien_dan_chay"));
        Assert.Equal("co_cau_xep_dan", Anim("co_cau_xep_dan_trai"));
        // The small gear turns for about two seconds: still turning at 1.9 s and stopped at 2.1 s,
        // when the arm, round, recoil and tray animations start.
        Go("wait=1.9");
        Assert.True(Turning("banh_rang_nho_trai"));
        Go("wait=0.2");
        Assert.False(Turning("banh_rang_nho_trai"));
        Assert.Equal("tay don lam viec", Anim("tay_gap_trai"));
        Assert.Equal("vien dan tren ban nhan dan bien mat", Anim("vien_dan_chay"));
        Assert.Equal("lui ve chung", Anim("khoi_lui"));
        Assert.Equal("trai di ra", Anim("bannhandan"));
    }

    [Fact]
    public void Batdauquatrinh_turns_the_lever_then_starts_the_shaft_gears()
    {
        GameController g = Run<GameController>("batdauquatrinh");
        Assert.Same(O("hopdoitoctiepdan"), Ship);
        Assert.True(g.bat_dau_chay);
        // At 2.5 s the lever reads 7.5 degrees about y and the shaft gears are idle; by 3.1 s it
        // reads 15, the camera is on banhcoc and both gears turn.
        Go("wait=2.5");
        Near(7.5f, O("can_gat").transform.eulerAngles.y);
        Assert.False(Turning("banh_rang_truc_trai"));
        Go("wait=0.6");
        Near(15, O("can_gat").transform.eulerAngles.y);
        Assert.Same(O("banhcoc"), Ship);
        Assert.True(Turning("banh_rang_truc_trai") && Turning("banh_rang_truc_phai"));
        // The clutch animator has no state until a second after the gears start.
        Assert.Null(Anim("cocaudongngatmachtruyen"));
        Go("wait=1");
        Assert.Equal("cocaudongngatmachtruyen", Anim("cocaudongngatmachtruyen"));
        // A second press after the sequence leaves the lever at 15 instead of turning it further.
        Go("batdauquatrinh", "wait=4");
        Near(15, O("can_gat").transform.eulerAngles.y);
    }

    [Fact]
    public void Pausing_holds_every_wait_and_move_until_resume_and_reload_builds_afresh()
    {
        // The pause falls 2.5 s into batdauquatrinh, while the lever is still turning and before
        // chay's five-second switch.
        Run<GameController>("chay", "batdauquatrinh", "wait=2.5", "Pausing", "wait=0.02");
        float y = O("can_gat").transform.eulerAngles.y;
        // Ten paused seconds change neither the arm state nor the lever angle, so both timed waits
        // and per-frame moves must stop while paused.
        Go("wait=10");
        Assert.Equal("tay don di xuong 1", Anim("tay_gap_trai"));
        Assert.InRange(y, 7, 8);
        Assert.Equal(y, O("can_gat").transform.eulerAngles.y);
        // After resuming, the remaining time runs on: 2.5 s plus 2.6 s passes the 5 s arm switch
        // and lets the lever finish at 15.
        Go("Resume", "wait=2.6");
        Assert.Equal("tay don di len 1", Anim("tay_gap_trai"));
        Near(15, O("can_gat").transform.eulerAngles.y);

        // Host.script holds the running controller; reloading must replace it with a new instance
        // whose fields and scene objects start over.
        MonoBehaviour old = Host.script;
        // The arrow sets k to 1 first so that the reset to 0 can be seen.
        Go("mui_ten", "ReloadScene", "wait=0.02");
        Assert.NotSame(old, Host.script);
        Assert.Equal(0, ((GameController)Host.script).k);
        Assert.Null(Anim("tay_gap_trai"));
        Near(0, O("muiten").transform.eulerAngles.z);
    }
}
