/*
 * Drives a fresh Mainscript from Player.Load, whose Start leaves it on standby, presses its public
 * button methods, moves the stub clock with Advance and compares Player.Screen text with expected
 * screens, which name the playing video player's clip followed by each active object.
 */
using Xunit;

public class MainscriptTests
{
    const string Veille = "video_player_loop: Ecran_veille quad_player bouton_sortie_veille";
    const string Menu = "video_player_loop: Ecran_1_loop quad_player bouton_home bouton_go_lobe bouton_go_concurrente bouton_go_choix_pompes";
    const string Pompes = "video_player: clip_choix_pompes quad_player bouton_go_concurrente bouton_go_pmh_2 bouton_retour";
    const string Lobe_in = "video_player: Lobe_in quad_player bouton_home bouton_retour";

    [Fact]
    public void Standby_at_start_and_home()
    {
        var m = Player.Load();
        Assert.Equal(Veille, Player.Screen(m));
        m.Slider_lobe();
        m.Slider_veille();
        Assert.Equal(Veille, Player.Screen(m));
    }

    [Fact]
    public void Intro_leads_to_menu_at_27s()
    {
        var m = Player.Load();
        m.Slider_ecran_1();
        Assert.Equal("video_player: Ecran_1 quad_player bouton_home", Player.Screen(m));
        // Advance runs each coroutine step due at or before the new time, so a switch due by 27 s
        // has fired here.
        m.Advance(27);
        Assert.Equal(Menu, Player.Screen(m));
    }

    [Fact]
    public void Lobe_loops_at_10s()
    {
        var m = Player.Load();
        m.Slider_lobe();
        Assert.Equal(Lobe_in, Player.Screen(m));
        m.Advance(10);
        Assert.Equal("video_player_loop: Lobe_loop quad_player bouton_home bouton_retour_from_lob", Player.Screen(m));
    }

    [Fact]
    public void Back_from_lobe_to_menu_at_8s()
    {
        var m = Player.Load();
        m.Slider_retour_from_lob();
        Assert.Equal("video_player: Lobe_out quad_player bouton_home", Player.Screen(m));
        m.Advance(8);
        Assert.Equal(Menu, Player.Screen(m));
    }

    [Fact]
    public void Competitor_leads_to_pump_choice_at_16s()
    {
        var m = Player.Load();
        m.Slider_concurrente();
        Assert.Equal("video_player: concurrente quad_player bouton_go_pmh_2 bouton_retour", Player.Screen(m));
        m.Advance(16);
        Assert.Equal(Pompes, Player.Screen(m));
    }

    [Fact]
    public void Pmh_leads_to_pump_choice_at_11s()
    {
        var m = Player.Load();
        m.Slider_pmh();
        Assert.Equal("video_player: pmh quad_player bouton_go_concurrente bouton_retour", Player.Screen(m));
        m.Advance(11);
        Assert.Equal(Pompes, Player.Screen(m));
    }

    [Fact]
    public void Pump_choice_loops_at_2_8s()
    {
        var m = Player.Load();
        m.Slider_choix_pompes();
        Assert.Equal(Pompes, Player.Screen(m));
        // Due time and end are both 0 plus the same 2.8f widened to double, so they are equal and
        // the due step fires.
        m.Advance(2.8f);
        Assert.Equal("video_player_loop: clip_choix_pompes_loop quad_player bouton_go_concurrente bouton_go_pmh_2 bouton_retour", Player.Screen(m));
    }

    [Fact]
    public void Timers()
    {
        // 30 s without a touch on a loop screen returns to standby, not a moment before.
        var m = Player.Load();
        m.Slider_ecran_1();
        // The menu appears at 27 s, so its 30 s idle timeout falls at 57 s: 56.5 is half a second
        // short, and the further 0.5 lands exactly on it.
        m.Advance(56.5f);
        Assert.Equal(Menu, Player.Screen(m));
        m.Advance(0.5f);
        Assert.Equal(Veille, Player.Screen(m));

        // A button pressed while a timed switch is pending cancels it.
        m.Slider_ecran_1();
        // At 77 s the intro's menu switch is due at 84 s. The lobe press comes next, and 7 more
        // seconds reach 84, yet Lobe_in stays below its own 10 s loop switch, so the intro switch
        // was dropped.
        m.Advance(20);
        m.Slider_lobe();
        m.Advance(7);
        Assert.Equal(Lobe_in, Player.Screen(m));
    }
}
