/*
 * Checks the small part scripts one at a time: each test builds the scene for one component with
 * Run, sets fields or object transforms through steps, lets time pass and asserts the resulting
 * rotation, position, UI text, animator state or console output. Five lists the parts the play
 * component starts and stops together.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartsTests : Scenes
{
    static readonly string[] Five = { "banh_coc1", "banh_coc2", "truc_truyen", "truc_xoay", "truc_quay" };

    [Fact]
    public void Play_starts_and_stops_the_five_parts()
    {
        // Each press of playing toggles the turning flag of all five parts at once.
        Run<play>("playing");
        Assert.All(Five, p => Assert.True(Turning(p)));
        Go("playing");
        Assert.All(Five, p => Assert.False(Turning(p)));
    }

    [Fact]
    public void Xoay_turns_at_axis_times_speed_only_while_quay()
    {
        // Nothing turns while quay is false; once set, one second at axis y = 2 and speed 20 gives
        // 2 × 20 = 40 degrees, and the angle holds after quay goes back to false.
        Run<xoay>("y=2", "speed=20", "wait=1");
        Near(0, O("xoay").transform.eulerAngles.y);
        Go("quay=true", "wait=1");
        Near(40, O("xoay").transform.eulerAngles.y);
        Go("quay=false", "wait=1");
        Near(40, O("xoay").transform.eulerAngles.y);
    }

    [Fact]
    public void Co_dinh_holds_its_z_at_the_gear_z_over_k_plus_180()
    {
        // With the gear at z = 90 and k = 2 the part's z becomes 90 / 2 + 180 = 225, while its x
        // and y stay at 10 and 20.
        Run<co_dinh>("banh_rang.eulerAngles=0,0,90", "k=2", "co_dinh.eulerAngles=10,20,0", "wait=0.02");
        At(10, 20, 225, O("co_dinh").transform.eulerAngles);
    }

    [Fact]
    public void Nhin_holds_its_z_at_goc_do_keeping_x_and_y()
    {
        // Only z is replaced, by goc_do = 30; the x of 10 and the y of 20 are kept.
        Run<nhin>("nhin.eulerAngles=10,20,5", "goc_do=30", "wait=0.02");
        At(10, 20, 30, O("nhin").transform.eulerAngles);
    }

    [Fact]
    public void Di_chuyen_moves_its_vector_times_speed_each_second_in_its_own_axes()
    {
        // Vector (1, 0, 2) times speed 3 gives (3, 0, 6) in the first second; after a 90-degree
        // turn about y the same local move maps to world (6, 0, -3), bringing the position to (9,
        // 0, 3).
        Run<di_chuyen>("x=1", "z=2", "speed=3", "wait=1");
        At(3, 0, 6, O("di_chuyen").transform.position);
        Go("di_chuyen.eulerAngles=0,90,0", "wait=1");
        At(9, 0, 3, O("di_chuyen").transform.position);
    }

    [Fact]
    public void Keotha_fills_the_dropdown_and_mirrors_the_choice()
    {
        // The dropdown is filled from items in order, and the text box starts with the first
        // entry.
        Run<keotha>("items=a,b,c");
        Assert.Equal(new[] { "a", "b", "c" }, O("dropdown").GetComponent<Dropdown>().options.Select(o => o.text));
        Assert.Equal("a", O("textbox").GetComponent<Text>().text);
        // Picking index 2 copies that option's text into the text box.
        Go("pick:2");
        Assert.Equal("c", O("textbox").GetComponent<Text>().text);
    }

    [Fact]
    public void Thu_lerp_goes_to_b_at_start_then_to_c_on_nhan_or_on_setting_k()
    {
        // With t = 1, 1.1 s is enough to reach b at (2, 0, 0); nhan then sends the object on to c
        // at (0, 4, 0).
        Run<thu_lerp>("b.position=2,0,0", "c.position=0,4,0", "t=1", "wait=1.1");
        At(2, 0, 0, O("thu_lerp").transform.position);
        Go("nhan", "wait=1.1");
        At(0, 4, 0, O("thu_lerp").transform.position);

        // Setting k to true directly has the same effect as pressing nhan.
        Run<thu_lerp>("b.position=2,0,0", "c.position=0,4,0", "t=1", "wait=1.1", "k=true", "wait=1.1");
        At(0, 4, 0, O("thu_lerp").transform.position);
    }

    [Fact]
    public void Motvien_vanishes_only_on_touching_the_lower_rod()
    {
        // A collider renamed away from can co dinh duoi starts no animation even when moved onto
        // the round; in the second scene the real rod at 0.5 on x starts the disappear animation.
        Run<motvien>("wait=0.1");
        O("can co dinh duoi").name = "khac";
        Go("khac.position=0,0,0", "wait=0.1");
        Assert.Null(Anim("viendan"));

        Run<motvien>("wait=0.1", "can co dinh duoi.position=0.5,0,0", "wait=0.02");
        Assert.Equal("vien dan tren ban nhan dan bien mat", Anim("viendan"));
    }

    [Fact]
    public void Co_dinh_dan_logs_on_touching_its_rod()
    {
        // mau_loi must be absent from the console after start and appear only once the rod named
        // co dinh dan is moved to the origin.
        Assert.DoesNotContain("mau_loi", Output(() => Run<Co_dinh_dan>("wait=0.1")));
        Assert.Contains("mau_loi", Output(() => Go("co dinh dan.position=0,0,0", "wait=0.02")));
    }

    [Fact]
    public void Chuoidan_shifts_the_rounds_one_slot_further_every_two_seconds()
    {
        // 1.1 s after tiep_dan the first shift is done: round 28 at x = 27 and rounds 1 and 2 both
        // at x = 1; two seconds later round 28 is at 26 and rounds 2 and 3 share x = 1.
        Run<chuoidan>("tiep_dan", "wait=1.1");
        Near(27, O("vien_dan (28)").transform.position.x);
        Near(1, O("vien_dan (2)").transform.position.x);
        Near(1, O("vien_dan (1)").transform.position.x);
        Go("wait=2");
        Near(26, O("vien_dan (28)").transform.position.x);
        Near(1, O("vien_dan (3)").transform.position.x);
        Near(1, O("vien_dan (2)").transform.position.x);
    }
}
