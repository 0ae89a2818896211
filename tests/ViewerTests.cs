/*
 * Covers the scene switcher, the two quit buttons, the intro panels, the part buttons of dieukhien
 * with their camera markers and the diagram toggle of Controller. Scene changes are checked
 * through SceneName and Host.script, and camera placement through At and Faces.
 */
using UnityEngine;
using Xunit;

public class ViewerTests : Scenes
{
    [Fact]
    public void LoadScene_builds_and_starts_the_named_scene_on_the_next_frame_and_refuses_an_unknown_one()
    {
        // The scene name is still ChangeScene right after the call and becomes dieukhiengioithieu
        // only after a further wait, with that scene's script as the new Host.script.
        Run<ChangeScene>("LoadScene:dieukhiengioithieu");
        Assert.Equal("ChangeScene", SceneName);
        Go("wait=0.02");
        Assert.Equal("dieukhiengioithieu", SceneName);
        Assert.IsType<dieukhiengioithieu>(Host.script);
        Assert.False(On("mucdich"));

        // An unknown name logs text containing error and leaves the current scene in place.
        string log = Output(() => Run<ChangeScene>("LoadScene:nowhere", "wait=0.1"));
        Assert.Contains("error", log);
        Assert.Equal("ChangeScene", SceneName);
    }

    [Fact]
    public void Both_quit_buttons_quit_the_player()
    {
        Run<ChangeScene>("thoat");
        Assert.True(Player.quitting);
        // The new scene starts with Player.quitting false again, so the second button's effect is
        // seen on its own.
        Run<thoatra>();
        Assert.False(Player.quitting);
        Go("quitgame");
        Assert.True(Player.quitting);
    }

    [Fact]
    public void The_intro_shows_at_most_one_panel()
    {
        Run<dieukhiengioithieu>();
        Assert.False(On("mucdich") || On("gioithieutongquan"));
        // Each intro button shows its own panel and hides the other.
        Go("mucdichyeucau");
        Assert.True(On("mucdich") && !On("gioithieutongquan"));
        Go("gioithieu");
        Assert.True(!On("mucdich") && On("gioithieutongquan"));
    }

    [Fact]
    public void A_part_button_shows_that_part_alone_and_puts_the_camera_on_its_marker_facing_it()
    {
        // Markers and parts are placed apart so the camera's position and aim can be told from the
        // part's own position; e.g. after bangtai the camera sits at the marker (0, 0, -5) and
        // faces bang_tai at (5, 0, 0).
        Run<dieukhien>("vt_bang_tai.position=0,0,-5", "bang_tai.position=5,0,0", "vt_tay_lac.position=0,3,0",
            "tay_lac.position=1,2,3", "vt_btd_td_bang_tay.position=-4,0,0", "bangtai", "wait=0.02");
        Assert.True(On("bang_tai") && On("nl_bang_tai"));
        Assert.False(On("phao_176") || On("bang_dieu_khien") || Shown("sodokhoi"));
        At(0, 0, -5, O("camera").transform.position);
        Faces("camera", O("bang_tai"));

        // Switching parts hides the previous part together with its label nl_bang_tai.
        Go("taylac", "wait=0.02");
        Assert.True(On("tay_lac") && On("nl_tay_lac"));
        Assert.False(On("bang_tai") || On("nl_bang_tai"));
        At(0, 3, 0, O("camera").transform.position);
        Faces("camera", O("tay_lac"));

        // btddongmachtiepdan uses the marker vt_btd_td_bang_tay and shows btddmtd with nl_btddmtd.
        Go("btddongmachtiepdan", "wait=0.02");
        Assert.True(On("btddmtd") && On("nl_btddmtd"));
        At(-4, 0, 0, O("camera").transform.position);
        Faces("camera", O("btddmtd"));
    }

    [Fact]
    public void The_overview_shows_the_whole_gun_and_the_panel_toggles_clearing_the_labels()
    {
        // chuc_nang replaces the shown part with phao_176 and the general label nl_chung.
        Run<dieukhien>("bangtai", "chuc_nang");
        Assert.True(On("phao_176") && On("nl_chung"));
        Assert.False(On("bang_tai") || On("nl_bang_tai") || Shown("sodokhoi"));

        // The panel button toggles bang_dieu_khien; opening it also shows sodokhoi and hides
        // nl_chung.
        Go("mo_bang_dieu_khien");
        Assert.True(On("bang_dieu_khien") && Shown("sodokhoi"));
        Assert.False(On("nl_chung"));
        Go("mo_bang_dieu_khien");
        Assert.False(On("bang_dieu_khien"));
    }

    [Fact]
    public void The_panel_leaves_the_last_part_on_screen()
    {
        // Opening the panel hides the part's label but keeps may_nang_dan itself active.
        Run<dieukhien>("maynangdan", "mo_bang_dieu_khien");
        Assert.True(On("may_nang_dan"));
        Assert.False(On("nl_may_nang_dan"));
    }

    [Fact]
    public void Controller_toggles_the_diagram_and_its_gear()
    {
        // bat_tat toggles nguyen_ly and playing toggles the turning of banh_rang, both starting
        // off.
        Run<Controller>();
        Assert.False(On("nguyen_ly"));
        Go("bat_tat");
        Assert.True(On("nguyen_ly"));
        Go("bat_tat");
        Assert.False(On("nguyen_ly"));
        Go("playing");
        Assert.True(Turning("banh_rang"));
        Go("playing");
        Assert.False(Turning("banh_rang"));
    }
}
