/*
 * Plays a chain of video screens on two VideoPlayers and shows the buttons that belong to each
 * screen. Screens change either through the public Slider_ methods, which buttons can call, or
 * through coroutines that wait a fixed time. Every Slider_ method first calls
 * Desactivation_boutons, which stops both players, hides the buttons and cancels every running
 * coroutine, so only the timers started by the newest screen stay alive. Transition clips play on
 * video_player, then a timer opens a screen on video_player_loop, and several screens start a
 * 30-second timer that falls back to standby.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Video;

public class Mainscript : MonoBehaviour {
    public VideoPlayer video_player;
    /// <summary>
    /// Second player, used for the standby screen and for the screens that a transition clip leads
    /// into.
    /// </summary>
    public VideoPlayer video_player_loop;
    public GameObject quad_player;
    public VideoClip Ecran_veille;
    public VideoClip Ecran_1;
    public VideoClip Ecran_1_loop;
    public VideoClip Lobe_in;
    public VideoClip Lobe_loop;
    public VideoClip Lobe_out;
    public VideoClip concurrente;
    public VideoClip pmh;
    public VideoClip clip_choix_pompes;
    public VideoClip clip_choix_pompes_loop;

    public GameObject bouton_sortie_veille;
    public GameObject bouton_home;
    public GameObject bouton_go_lobe;
    public GameObject bouton_go_concurrente;
    public GameObject bouton_go_choix_pompes;
    public GameObject bouton_go_pmh_2;
    public GameObject bouton_retour;
    public GameObject bouton_retour_from_lob;

    void Start()
    {
        Slider_veille();
    }

    /// <summary>
    /// Leaves bouton_home alone, so each screen method sets it itself.
    /// </summary>
    public void Desactivation_boutons()
    {
        bouton_sortie_veille.SetActive(false);
        bouton_go_lobe.SetActive(false);
        bouton_go_concurrente.SetActive(false);
        bouton_go_choix_pompes.SetActive(false);
        bouton_go_pmh_2.SetActive(false);
        bouton_retour.SetActive(false);
        bouton_retour_from_lob.SetActive(false);

        video_player.Stop();
        video_player_loop.Stop();
        // Cancels the previous screen's pending timers; without it an old transition or 30-second
        // timer could fire and leave the screen just opened.
        StopAllCoroutines();
    }

    public void Slider_veille()
    {

        Desactivation_boutons();
        video_player_loop.clip = Ecran_veille;
        video_player_loop.Play();
        // The standby screen is the only one that hides the home button.
        bouton_home.SetActive(false);
        bouton_sortie_veille.SetActive(true);
    }

    public void Slider_ecran_1()
    {
        Desactivation_boutons();
        video_player.clip = Ecran_1;
        video_player.Play();
        bouton_home.SetActive(true);
        // Coroutines are started by name, so these strings must match the IEnumerator method names
        // exactly.
        StartCoroutine("ecran_1_loop");
        StartCoroutine("activation_bouton_ecran1");
    }

    public void Slider_ecran_1_loop()
    {
        Desactivation_boutons();
        video_player_loop.clip = Ecran_1_loop;
        video_player_loop.Play();
        bouton_home.SetActive(true);
        bouton_go_lobe.SetActive(true);
        bouton_go_concurrente.SetActive(true);
        bouton_go_choix_pompes.SetActive(true);
        // If no button is pressed within 30 seconds, returns to standby; any screen change cancels
        // this timer first.
        StartCoroutine("ecran_veille_30sec");
    }

    public void Slider_lobe()
    {
        Desactivation_boutons();
        video_player.clip = Lobe_in;
        video_player.Play();
        StartCoroutine("ecran_lobe_in");
        bouton_retour.SetActive(true);
        bouton_home.SetActive(true);
    }

    public void Slider_lobe_loop()
    {
        Desactivation_boutons();
        video_player_loop.clip = Lobe_loop;
        video_player_loop.Play();
        StartCoroutine("ecran_veille_30sec");
        bouton_retour_from_lob.SetActive(true);
        bouton_home.SetActive(true);
    }

    public void Slider_retour_from_lob()
    {
        Desactivation_boutons();
        video_player.clip = Lobe_out;
        video_player.Play();
        StartCoroutine("ecran_lobe_out");
        bouton_home.SetActive(true);
    }

    public void Slider_concurrente()
    {
        Desactivation_boutons();
        video_player.clip = concurrente;
        video_player.Play();
        bouton_retour.SetActive(true);
        bouton_go_pmh_2.SetActive(true);
        // Both timers run, but the first to fire wins: at 16 s concurrente_loop opens
        // Slider_choix_pompes, which stops all coroutines, including the 30-second one.
        StartCoroutine("concurrente_loop");
        StartCoroutine("ecran_veille_30sec");
    }

    public void Slider_pmh()
    {
        Desactivation_boutons();
        video_player.clip = pmh;
        video_player.Play();
        bouton_retour.SetActive(true);
        bouton_go_concurrente.SetActive(true);
        StartCoroutine("pmh_loop");
        StartCoroutine("ecran_veille_30sec");
    }

    public void Slider_choix_pompes()
    {
        Desactivation_boutons();
        video_player.clip = clip_choix_pompes;
        video_player.Play();
        bouton_go_pmh_2.SetActive(true);
        bouton_go_concurrente.SetActive(true);
        bouton_retour.SetActive(true);
        // This screen starts no 30-second timer itself; the loop screen it leads to does.
        StartCoroutine("choix_pompes_loop");
    }

    public void Slider_choix_pompes_loop()
    {
        Desactivation_boutons();
        video_player_loop.clip = clip_choix_pompes_loop;
        video_player_loop.Play();
        bouton_go_pmh_2.SetActive(true);
        bouton_go_concurrente.SetActive(true);
        bouton_retour.SetActive(true);
        StartCoroutine("ecran_veille_30sec");
    }

    IEnumerator ecran_1_loop()
    {
        yield return new WaitForSeconds(27);
        Slider_ecran_1_loop();
    }

    IEnumerator pmh_loop()
    {
        yield return new WaitForSeconds(11);
        Slider_choix_pompes();
    }

    IEnumerator concurrente_loop()
    {
        yield return new WaitForSeconds(16);
        Slider_choix_pompes();
    }

    /// <summary>
    /// Last link of a chain. For example, pmh waits 11 s, then choix_pompes waits 2.8 s, then the
    /// loop screen waits 30 s, so standby returns 43.8 s after Slider_pmh if no button is pressed.
    /// </summary>
    IEnumerator choix_pompes_loop()
    {
        yield return new WaitForSeconds(2.8f);
        Slider_choix_pompes_loop();
    }

    IEnumerator ecran_lobe_in()
    {
        yield return new WaitForSeconds(10);
        Slider_lobe_loop();
    }

    /// <summary>
    /// Closes the lobe round trip: Lobe_in for 10 s, the lobe loop screen, Lobe_out for 8 s, then
    /// back to the Ecran_1 loop screen.
    /// </summary>
    IEnumerator ecran_lobe_out()
    {
        yield return new WaitForSeconds(8);
        Slider_ecran_1_loop();
    }

    IEnumerator ecran_veille_30sec()
    {
        yield return new WaitForSeconds(30);
        Slider_veille();
    }

    /// <summary>
    /// Shows the three navigation buttons after 29 seconds, unless a screen change has already
    /// stopped all coroutines.
    /// </summary>
    IEnumerator activation_bouton_ecran1()
    {
        yield return new WaitForSeconds(29);
        bouton_go_lobe.SetActive(true);
        bouton_go_concurrente.SetActive(true);
        bouton_go_choix_pompes.SetActive(true);
    }
}
