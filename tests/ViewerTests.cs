using UnityEngine;
using Xunit;

public class ViewerTests : Scenes
{
    [Fact]
    public void A_part_button_shows_that_part_alone_and_puts_the_camera_on_its_marker_facing_it()
    {
        Run<dieukhien>("vt_bang_tai.position=0,0,-5", "bang_tai.position=5,0,0", "vt_tay_lac.position=0,3,0",
            "tay_lac.position=1,2,3", "vt_btd_td_bang_tay.position=-4,0,0", "bangtai", "wait=0.02");
        Assert.True(On("bang_tai") && On("nl_bang_tai"));
        Assert.False(On("phao_176") || On("bang_dieu_khien") || O("sodokhoi").GetComponent<UnityEngine.UI.Image>().enabled);
        At(0, 0, -5, O("camera").transform.position);
        Faces("camera", O("bang_tai"));

        Go("taylac", "wait=0.02");
        Assert.True(On("tay_lac") && On("nl_tay_lac"));
        Assert.False(On("bang_tai") || On("nl_bang_tai"));
        At(0, 3, 0, O("camera").transform.position);
        Faces("camera", O("tay_lac"));

        Go("btddongmachtiepdan", "wait=0.02");
        Assert.True(On("btddmtd") && On("nl_btddmtd"));
        At(-4, 0, 0, O("camera").transform.position);
        Faces("camera", O("btddmtd"));
    }
}
