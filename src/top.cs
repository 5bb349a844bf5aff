/*
 * Handles the ball's collisions and its per-physics-step input. While Cogaltma reports no menu,
 * wait or game-over state, a hit on a 'Yer', 'Engel' or 'Basket' object plays a sound, relaunches
 * the ball, aligns its z with the hit object, calls Cogaltma.MerdivenCogalt(1) and destroys the
 * object or its parent after half a second. 'Yer' scores 1, 'Basket' scores 3, and an unshielded
 * 'Engel' hit sets GameOverB and may save a high score. Three 'Basket' hits in a row grant a
 * one-hit shield and show Alevtopu for one second. FixedUpdate drags the ball sideways by touch
 * and sets gravity from the game state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class top : MonoBehaviour
{
    public Image test;
    /// <summary>
    /// Static flag set for one second after a three-basket streak; while in play, FixedUpdate
    /// copies it into Alevtopu's active state each step.
    /// </summary>
    public static bool renkdegisartik;

    public float sayac=0.01f;
    public Transform Perfect;
    public Transform Normal;
    public Transform Yazi;
    public Transform BombaPatlama;
    public Transform ElmasPatlama;
    public GameObject Alevtopu;
    /// <summary>
    /// Counts consecutive 'Basket' hits in play. 'Yer' hits, 'Engel' hits in play and the menu
    /// reset it, and the third hit resets it after granting the bonus.
    /// </summary>
    public static int perfecti = 0;
    /// <summary>
    /// One-hit shield: while it is set, an 'Engel' hit in play is survived instead of ending the
    /// game. Any 'Yer' contact clears it, even outside play.
    /// </summary>
    public static bool olumsuz;

    public string[] renkler;
    void Start()
    {

    }
    void OnCollisionEnter(Collision other)
    {
        

        // Resetting the streak and clearing the shield sit outside the state check, so they happen
        // even in menu, wait or game over.
        if (other.gameObject.tag == "Yer")
        {
            perfecti = 0;
            
            if(olumsuz == true)
            {
                Debug.Log("Ölümsüz");
                olumsuz = false;
            }
            if (Cogaltma.Menub == false && Cogaltma.BeklemeB == false && Cogaltma.GameOverB == false)
            {
                SesManager.sesS.PlayOneShot(SesManager.YerecarpmaSesiS);
                GetComponent<Rigidbody>().velocity = new Vector3(0, 4, -1.075f);
                // The object named 'ilk' is never retagged or destroyed, so it can be landed on
                // again. Any other 'Yer' object becomes 'girdi', so a repeat contact during its
                // 0.5 s destroy delay no longer matches 'Yer'.
                if (other.gameObject.name != "ilk")
                {
                    other.gameObject.tag = "girdi";
                }
                Transform Yazi2 = Instantiate(Yazi, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
                Yazi2.gameObject.GetComponent<TextMesh>().text = "+1";
                Yazi2.gameObject.GetComponent<TextMesh>().color = Color.white;
                transform.position = new Vector3(transform.position.x, transform.position.y, other.gameObject.transform.position.z);
                Cogaltma.MerdivenCogalt(1);
                Destroy(Yazi2.gameObject, 1f);
                if (other.gameObject.name != "ilk")
                {
                    Destroy(other.gameObject, 0.5f);
                }
                Cogaltma.puan++;
              
            }
            else
            {

                // Outside play only the upward bounce applies: no sound, score, step or retagging.
                GetComponent<Rigidbody>().velocity = new Vector3(0, 4, 0);

            }
            
        }
        if (other.gameObject.tag == "Engel")
        {
            if (Cogaltma.Menub == false && Cogaltma.BeklemeB == false && Cogaltma.GameOverB == false)
            {
                perfecti = 0;
                Transform BombaPatlama2 =Instantiate(BombaPatlama, new Vector3(other.gameObject.transform.position.x, other.gameObject.transform.position.y+0.3f, other.gameObject.transform.position.z), Quaternion.Euler(0, 0, 0));
                Destroy(BombaPatlama2.gameObject, 1f);
                if (olumsuz == true)
                {
                    Debug.Log("Ölümsüz");
                    Cogaltma.MerdivenCogalt(1);
                    GetComponent<Rigidbody>().velocity = new Vector3(0, 4, -1.075f);
                    // Tag, z and the later destroy all use the obstacle's parent, so every 'Engel'
                    // collider needs one; with none, transform.parent is null and this line
                    // throws.
                    other.gameObject.transform.parent.gameObject.tag = "girdi";
                    transform.position = new Vector3(transform.position.x, transform.position.y, other.gameObject.transform.parent.gameObject.transform.position.z);
                    SesManager.sesS.PlayOneShot(SesManager.YerecarpmaSesiS);
                    olumsuz = false;
                }
                else
                {
                    // The ball still gets the forward relaunch, but GameOverB stops all scoring
                    // branches and makes FixedUpdate turn gravity off.
                    SesManager.sesS.PlayOneShot(SesManager.OlmeSesiS);
                    GetComponent<Rigidbody>().velocity = new Vector3(0, 4, -1.075f);
                    other.gameObject.transform.parent.gameObject.tag = "girdi";
                    transform.position = new Vector3(transform.position.x, transform.position.y, other.gameObject.transform.parent.gameObject.transform.position.z);
                    Cogaltma.GameOverB = true;
                    // PlayerPrefs.GetInt returns 0 for a missing key. Example: with 9 stored, puan
                    // 12 saves 12 and reports 12 to the leaderboard, while puan 9 saves nothing.
                    if (PlayerPrefs.GetInt("HighScore") < Cogaltma.puan)
                    {
                        PlayerPrefs.SetInt("HighScore", Cogaltma.puan);
                        Social.ReportScore(PlayerPrefs.GetInt("HighScore"), GPGSIds.leaderboard_high_score, success => {
                        });

                    }
                }
                
                Destroy(other.gameObject.transform.parent.gameObject, 0.5f);
            }
        }
        if (other.gameObject.tag == "Basket")
        {
            if (Cogaltma.Menub == false && Cogaltma.BeklemeB == false && Cogaltma.GameOverB == false)
            {
                // Example: three 'Basket' hits with no 'Yer' or 'Engel' hit between them make
                // perfecti 1, 2, then 3; the third takes the bonus path and resets it to 0.
                perfecti++;
                // A shield from an earlier streak is spent here on any basket hit; only the third
                // hit of a streak grants a new one below.
                if(olumsuz == true)
                {
                    olumsuz = false;
                }
                if (perfecti == 3)
                {
                    Instantiate(ElmasPatlama, other.gameObject.transform.position, Quaternion.Euler(0, 0, 0));
                    SesManager.sesS.PlayOneShot(SesManager.EpicWS);
                    // GetInt's default of 0 makes the first bonus store 1.
                    PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 1);
                    renkdegisartik = true;
                    StartCoroutine(renkdegis());
                    olumsuz = true;
                    perfecti = 0;

                }
                else
                {
                    Instantiate(Perfect, other.gameObject.transform.position, Quaternion.Euler(0, 0, 0));
                }
                SesManager.sesS.PlayOneShot(SesManager.BasketSesiS);
                GetComponent<Rigidbody>().velocity = new Vector3(0, 4, -1.075f);
                // Unlike the 'Yer' text, this red '+3' spawns at the basket rather than at the
                // ball.
                Transform Yazi2 = Instantiate(Yazi, other.gameObject.transform.position, Quaternion.Euler(0, 0, 0));
                Yazi2.gameObject.GetComponent<TextMesh>().text = "+3";
                Yazi2.gameObject.GetComponent<TextMesh>().color = Color.red;
                other.gameObject.transform.parent.gameObject.tag = "girdi";
                transform.position = new Vector3(transform.position.x, transform.position.y, other.gameObject.transform.parent.gameObject.transform.position.z);
                Cogaltma.MerdivenCogalt(1);
                Destroy(Yazi2.gameObject, 1f);
                Destroy(other.gameObject.transform.parent.gameObject, 0.5f);
                Cogaltma.puan = Cogaltma.puan + 3;
            }
        }
    }
    /// <summary>
    /// Clears the flame flag one second after the bonus; FixedUpdate then deactivates Alevtopu.
    /// </summary>
    IEnumerator renkdegis()
    {
        yield return new WaitForSeconds(1f);
        renkdegisartik = false;
    }
    void FixedUpdate()
    {
        if (Cogaltma.Menub == false && Cogaltma.GameOverB == false && Cogaltma.BeklemeB == false)
        {
            if (renkdegisartik == true)
            {
                Alevtopu.SetActive(true);            }
            else
            {
                Alevtopu.SetActive(false);
            }
            gameObject.GetComponent<Rigidbody>().useGravity = true;
            
            // Every moving touch applies its own delta. For example, 100 px moves the
            // ball 0.6 units, and x is held within [-3, 3].
            foreach (Touch Touch in Input.touches)
            {
                if (Touch.phase == TouchPhase.Moved)
                {
                    Vector2 touchdpos = Touch.deltaPosition;
                    float x =gameObject.transform.position.x + touchdpos.x *0.006f ;
                    Vector3 position = new Vector3(Mathf.Clamp(x, -3f, 3f), transform.position.y, transform.position.z);
                    gameObject.transform.position = position;
                }
            }
        }
        else
        {
            // Game over turns gravity off; menu and wait states keep it on.
            if (Cogaltma.GameOverB == true)
            {
                gameObject.GetComponent<Rigidbody>().useGravity = false;
            }
            else
            {
                gameObject.GetComponent<Rigidbody>().useGravity = true;
            }
            // In the menu, Escape quits, the streak resets, and z is pinned to 0 every step.
            if (Cogaltma.Menub == true)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {

                    Application.Quit();
                }
                perfecti = 0;
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0);
            }
        }
    }
}
