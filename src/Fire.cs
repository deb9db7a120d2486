/*
 * Handles a first-person gun: firing, a 10-shot magazine shown as one bullet image at a time,
 * enemy hit flags, exploding props and scope zoom. Public handlers onclick, onreleasefire,
 * Onreload, zoomin and zoomout are entry points wired up outside this class. onclick plays the
 * shot effects, calls RayShoot and advances the counters mag and bullets. Every frame Update reads
 * mag to choose the one bullet image that is visible. RayShoot casts a ray from this object's
 * position, sets static hit and health flags on the enemy scripts by collider name, and destroys
 * or explodes props by collider tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fire : MonoBehaviour {

    /// <summary>
    /// Public static, so there is one value per field for the whole game rather than one per Fire
    /// component. Other code can reach it as Fire.enemy1_triger. RayShoot sets it to 1 when the
    /// matching enemy is hit, and nothing in this class sets it back. Static fields also keep their
    /// value across scene loads within a play session.
    /// </summary>
    public static int enemy1_triger;
    public static int enemy2_triger;
    public static int enemy3_triger;
    public static int enemy4_triger;
    public static int enemy5_triger;
    public static int enemy6_triger;
    public static int enemy7_triger;
    public static int enemy8_triger;
    public static int enemy9_triger;
    public static int enemy10_triger;
    public static int enemy11_triger;
    /// <summary>
    /// These are the hit flags for the "_new" enemy group. They work the same way as enemy1_triger
    /// to enemy11_triger and are set to 1 only by the "Marine_Troop_rifle_newN" branches of
    /// RayShoot.
    /// </summary>
    public static int enemy1_new_triger;
    public static int enemy2_new_triger;
    public static int enemy3_new_triger;
    public static int enemy4_new_triger;
    public static int enemy5_new_triger;
    public Image gameover;
    public GameObject joystick;
    public Button fire;



    public Button reload;
    /// <summary>
    /// Maximum ray length in world units. It bounds both the debug line and the physics raycast, so
    /// a collider farther than 1000 units away is never hit.
    /// </summary>
    public float range = 1000;
    float timer;
    bool btn;
    public Texture2D img1, img2, img3, img4, img5;
    public AudioClip impact;
    public AudioSource src;
    /// <summary>
    /// Counts shots fired since the last reload. onclick fires only while this is below 10, so a
    /// magazine holds ten shots, and Onreload sets it back to 0.
    /// </summary>
    public int bullets;
    /// <summary>
    /// Index that Update maps to a single bullet image. Start and Onreload set it to 1, and each
    /// shot adds 1. Over one magazine it runs from 1 up to 11, and 11 falls to the default case.
    /// </summary>
    public int mag;
    /// <summary>
    /// Legacy particle emitter for the muzzle flash. onclick turns emission on and onreleasefire
    /// turns it off, so the flash lasts while the fire input is held.
    /// </summary>
    public ParticleEmitter muzzleflash;
    /// <summary>
    /// p1, p2 and p3 are the explosion effects. Start stops them, and the barrel, mine and bomb
    /// branches of RayShoot play them where they already sit in the scene. The code does not move
    /// them to the hit point.
    /// </summary>
    public ParticleSystem p1;
    public ParticleSystem p2;
    public ParticleSystem p3;
    public AudioClip impact7;
    /// <summary>
    /// src2 plays impact7, the explosion sound. src plays impact, the gunshot sound.
    /// </summary>
    public AudioSource src2;
    public AudioSource src3;


    /// <summary>
    /// Eleven ammo images. bullet10 down to bullet1 match mag values 1 to 10, and bullet11 is the
    /// image for an empty magazine. Each frame Update leaves exactly one of them active.
    /// </summary>
    public Image bullet1;
    public Image bullet2;
    public Image bullet3;
    public Image bullet4;
    public Image bullet5;
    public Image bullet6;
    public Image bullet7;
    public Image bullet8;
    public Image bullet9;
    public Image bullet10;
    public Image bullet11;


    float timer2;


    // Use this for initialization
    void Start ()
    {

        // The clips are assigned once here, so the later Play calls on src and src2 need no clip
        // argument.
        src.clip = impact;
        src2.clip = impact7;
        mag = 1;
        // Stopping the explosion effects here keeps them from showing at scene start if they are
        // set to play on awake. After this they play only when RayShoot hits an explosive tag.
        p1.Stop();
        p3.Stop();
        p2.Stop();
        // Reload stays disabled until onclick is called with a full count of 10 shots.
        reload.interactable = false;

    }
	
	// Update is called once per frame
	void Update ()
    {

        // Runs every frame and rebuilds the bullet display from mag alone, so any code that
        // changes mag changes the display on the next frame. For example, after three shots mag is
        // 4, so bullet7 is shown and the other ten images are hidden.
        switch (mag)
        {
            // mag is 1 right after Start or a reload, meaning a full magazine with no shots fired,
            // so bullet10 is the image shown.
            case 1:
                {

                    bullet10.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);


                }
                break;

            case 2:
                {

                    bullet9.gameObject.SetActive(true);
                    bullet10.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            case 3:
                {

                    bullet8.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            case 4:
                {

                    bullet7.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            case 5:
                {

                    bullet6.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            case 6:
                {

                    bullet5.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            case 7:
                {

                    bullet4.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            case 8:
                {

                    bullet3.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            case 9:
                {


                    bullet2.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;

            // mag reaches 10 after the ninth shot, with one shot left. bullet1 is the last image
            // before the empty state.
            case 10:
                {

                    bullet1.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                    bullet11.gameObject.SetActive(false);

                }
                break;


            // Catches mag 11, the value after the tenth shot, and also any value outside 1 to 10
            // such as 0 or a negative number. In all of these cases bullet11 is shown.
            default:
                {

                    bullet11.gameObject.SetActive(true);
                    bullet9.gameObject.SetActive(false);
                    bullet8.gameObject.SetActive(false);
                    bullet7.gameObject.SetActive(false);
                    bullet6.gameObject.SetActive(false);
                    bullet5.gameObject.SetActive(false);
                    bullet4.gameObject.SetActive(false);
                    bullet3.gameObject.SetActive(false);
                    bullet2.gameObject.SetActive(false);
                    bullet1.gameObject.SetActive(false);
                    bullet10.gameObject.SetActive(false);
                }
                break;




        }

    }

    /// <summary>
    /// Called once per shot from onclick. It does a single raycast, and when something is hit it
    /// checks the collider's name against each enemy and its tag against each kind of explosive.
    /// The name checks and the tag checks are separate if statements, so a collider that matches
    /// both a name and a tag runs both branches.
    /// </summary>
    void RayShoot()

    {

        RaycastHit hit;
        // Converts this object's local forward axis to world space, so the ray follows the way
        // this object currently faces.
        Vector3 fwd = transform.TransformDirection(Vector3.forward);
        // Only draws a line for debugging in the editor and has no effect on the hit test below.
        Debug.DrawRay(transform.position, fwd * range);
        // Returns true and fills hit with the first collider the ray meets within range. On a
        // miss, nothing below runs, so a shot into empty space only plays the sound, animation and
        // counter changes done in onclick.
        if (Physics.Raycast(transform.position, fwd, out hit, range))
        {
            
            // Enemies are matched by exact GameObject name, so renaming one in the scene stops it
            // from registering hits. Each branch sets true the health flag of each script that reads
            // its hit flag and all others false, so only the most recently hit enemy stays flagged.
            if (hit.collider.name == "Marine_Troop_rifle")
            {


                if (enemy1_triger == 2)
                {
                }

                // This is the only write to the trigger in this branch. The health flags below
                // then mark Enemy as the enemy that was hit.
                enemy1_triger = 1;
                Enemy.enemy1_health = true;

                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;

                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // Unlike the other enemy names, this one does not follow the Marine_Troop pattern. The
            // match is still exact and case-sensitive, and it maps to enemy2_triger and
            // enemy2.enemy2_health.
            if (hit.collider.name == "enemy21")
            {
                if (enemy2_triger == 2)
                {
                }

                enemy2_triger = 1;
                Enemy.enemy1_health = false;
                enemy2.enemy2_health = true;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                 EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // The number in the scene name does not decide which flag is set. "Marine_Troop_rifle
            // 2" maps to enemy3_triger and enemytroop5.enemy3_health, and "Marine_Troop_rifle 1"
            // further down maps to the fourth pair. Check this mapping here before renaming an
            // object.
            if (hit.collider.name == "Marine_Troop_rifle 2")
            {


                if (enemy3_triger == 2)
                {
                }

                enemy3_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = true;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;

                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // "Marine_Troop_rifle 1" sets enemy4_triger and marks Enemy4.enemy4_health.
            if (hit.collider.name == "Marine_Troop_rifle 1")
            {


                if (enemy4_triger == 2)
                {
                }
                enemy4_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = true;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // The only gun-carrying troop name. It maps to enemy5_triger and
            // enemytroop6.enemy5_health.
            if (hit.collider.name == "Marine_Troop_gun")
            {

                if (enemy5_triger == 2)
                {
                }

                enemy5_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = true;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            if (hit.collider.name == "Marine_Troop_rifle 3")
            {


                if (enemy6_triger == 2)
                {
                }
                enemy6_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // From here on the trigger number and the health field number differ.
            // "Marine_Troop_rifle 5" sets enemy7_triger but marks enemyscript7.enemy6_health.
            if (hit.collider.name == "Marine_Troop_rifle 5")
            {

                if (enemy7_triger == 2)
                {
                }

                enemy7_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = true;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // "Marine_Troop_rifle 4" sets enemy8_triger.
            if (hit.collider.name == "Marine_Troop_rifle 4")
            {

                if (enemy8_triger == 2)
                {
                }
                enemy8_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = true;
                enemyscript9.enemy8_health = true;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // "Marine_Troop_rifle 8" sets enemy9_triger and marks Enemyscript10.enemy9_health.
            if (hit.collider.name == "Marine_Troop_rifle 8")
            {
                if (enemy9_triger == 2)
                {
                }

                enemy9_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = true;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            // "Marine_Troop_rifle 6" sets enemy10_triger and marks Enemyscript11.enemy10_health.
            if (hit.collider.name == "Marine_Troop_rifle 6")
            {

                if (enemy10_triger == 2)
                {
                }

                enemy10_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = true;
                Enemyscript12.enemy11_health = false;

                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;


            }
            // "Marine_Troop_rifle 7" sets enemy11_triger and marks Enemyscript12.enemy11_health.
            if (hit.collider.name == "Marine_Troop_rifle 7")
            {

                if (enemy11_triger == 2)
                {
                }

                enemy11_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = true;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;


            }
            // The five "_newN" names map directly to enemyN_new_triger and to the matching
            // EnemyScriptnew/Enemyscriptnew health field. For example, "_new1" sets
            // enemy1_new_triger and EnemyScriptnew_1.enemy1_new_health.
            if (hit.collider.name == "Marine_Troop_rifle_new1")
            {

                if (enemy1_new_triger == 2)
                {
                }

                enemy1_new_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = true;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            if (hit.collider.name == "Marine_Troop_rifle_new2")
            {

                if (enemy2_new_triger == 2)
                {
                }

                enemy2_new_triger = 1;
            
                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = true;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            if (hit.collider.name == "Marine_Troop_rifle_new3")
            {

                if (enemy3_new_triger == 2)
                {
                }
                enemy3_new_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = true;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            if (hit.collider.name == "Marine_Troop_rifle_new4")
            {

                if (enemy4_new_triger == 2)
                {
                }

                enemy4_new_triger = 1;

                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = true;
                EnemyScriptnew_5.enemy5_new_health = false;

            }
            if (hit.collider.name == "Marine_Troop_rifle_new5")
            {

                if (enemy5_new_triger == 2)
                {
                }

                enemy5_new_triger = 1;
                Enemy.enemy1_health = false;
                enemy2.enemy2_health = false;
                enemytroop5.enemy3_health = false;
                Enemy4.enemy4_health = false;
                enemytroop6.enemy5_health = false;
                enemyscript7.enemy6_health = false;
                Enemyscript8.enemy7_health = false;
                enemyscript9.enemy8_health = false;
                Enemyscript10.enemy9_health = false;
                Enemyscript11.enemy10_health = false;
                Enemyscript12.enemy11_health = false;


                EnemyScriptnew_1.enemy1_new_health = false;
                Enemyscriptnew_2.enemy2_new_health = false;
                Enemyscriptnew_3.enemy3_new_health = false;
                EnemyScriptnew_4.enemy4_new_health = false;
                EnemyScriptnew_5.enemy5_new_health = true;

            }

            // Any of these eleven tags runs the same explosion: sound, all three particle effects,
            // and destruction of a fixed list of named objects. Which barrel was actually hit
            // makes no difference, so one shot removes every barrel on the list that is still
            // active.
            if (hit.collider.tag == "barrel1" || hit.collider.tag == "barrel2" || hit.collider.tag == "barrel3" || hit.collider.tag == "barrel4" || hit.collider.tag == "barrel5"
                || hit.collider.tag == "barrel6" || hit.collider.tag == "barrel7" || hit.collider.tag == "barrel8" || hit.collider.tag == "barrel9" || hit.collider.tag == "barrel10" || hit.collider.tag == "Bomb1")
            {

                // Play on a disabled AudioSource does not play, so the source is enabled first.
                src2.enabled = true;
                src2.Play();
                p1.Play();
                p2.Play();
                p3.Play();
                timer2 += Time.deltaTime;
                // GameObject.Find returns only an active object with that exact name, and only the
                // first one it finds. A name that appears more than once in the scene loses one
                // object per explosion, and Destroy removes it at the end of the frame.
                Destroy(GameObject.Find("Old-timer bomb prefab"));
                Destroy(GameObject.Find("[Barrel02] 1"));
                Destroy(GameObject.Find("[Barrel02] 2"));
                Destroy(GameObject.Find("[Barrel02] 3"));
                Destroy(GameObject.Find("[Barrel02] 4"));
                Destroy(GameObject.Find("[Barrel02] 5"));
                Destroy(GameObject.Find("[Barrel02] 6"));
                Destroy(GameObject.Find("[Barrel02] 7"));
                Destroy(GameObject.Find("[Barrel02] 8"));


                src2.enabled = true;
                src2.Play();
            }

            // Unlike the barrel branch, a mine destroys only the object that was hit, so each mine
            // must be shot separately.
            if (hit.collider.tag == "mine")
            {

                src2.enabled = true;
                src2.Play();
                p1.Play();
                p2.Play();
                p3.Play();
                timer2 += Time.deltaTime;
                Destroy(hit.collider.gameObject);



                src2.enabled = true;
                src2.Play();
            }

            // This branch destroys a different set than the barrel branch: the bomb, the tank and
            // the objects named exactly "[Barrel02]" and "[Barrel01]" with no number suffix. The
            // numbered barrels are left in place.
            if (hit.collider.tag == "bomb2")
            {

                src2.enabled = true;
                src2.Play();
                p1.Play();
                p2.Play();
                p3.Play();
                timer2 += Time.deltaTime;
                Destroy(GameObject.Find("Old-timer bomb prefab"));
                Destroy(GameObject.Find("BenzinTank"));
                Destroy(GameObject.Find("[Barrel02]"));
                Destroy(GameObject.Find("[Barrel01]"));


                src2.enabled = true;
                src2.Play();
            }

        }
       

    }
    /// <summary>
    /// Fire handler. While fewer than 10 shots have been fired, it plays the shot, raycasts and
    /// advances both counters. On a full count it only makes the reload control clickable. Trace:
    /// after ten calls bullets is 10 and mag is 11, so the eleventh call takes the else branch.
    /// </summary>
    public void onclick()
    {
        if (bullets < 10)
        {
            src.enabled = true;
            src.Play();

            // The scene must contain an active object with this exact name that has an Animation
            // component with a "Fire" clip. Otherwise this line throws before RayShoot and the
            // counters run, so the shot is lost but the sound has already started.
            GameObject gun = GameObject.Find("playerGunAndHandsAnimated");
            gun.GetComponent<Animation>().Play("Fire");
            // The raycast runs after the sound and animation start, so a shot that hits nothing
            // still looks and sounds like a shot.
            RayShoot();
            // mag moves in step with bullets, always one higher after the increment. Update shows
            // the new image on its next frame, not immediately.
            mag++;

            muzzleflash.emit = enabled;
            // Reaching 10 here is what later sends onclick into the else branch and stops further
            // shots until Onreload.
            bullets++;
            Debug.Log(bullets.ToString());
        }
        else
        {
            
            // Reload is enabled only when a fire attempt is made on an empty magazine, not at the
            // moment the tenth shot is fired.
            reload.interactable = true;
        }
    }

    /// <summary>
    /// Release handler for the fire input. It stops new muzzle-flash particles, and ones already
    /// emitted finish on their own.
    /// </summary>
    public void onreleasefire()
    {
        muzzleflash.emit = false;
    }

   /// <summary>
   /// Refills the magazine by restoring both counters to their Start values. It can be called at
   /// any time, even when the magazine is not empty.
   /// </summary>
   public void Onreload()
    {
        // The animated gun object needs a clip named "Reload".
        GameObject gun = GameObject.Find("playerGunAndHandsAnimated");
        gun.GetComponent<Animation>().Play("Reload");
        // With mag back to 1, Update shows bullet10 again on the next frame. Setting bullets to 0
        // allows ten more onclick shots.
        mag = 1;
        // reload.interactable is not changed here, so the reload control stays clickable until
        // other code disables it.
        bullets = 0;
    }

   /// <summary>
   /// A field of view of 10 degrees on the camera tagged MainCamera gives the scoped view. zoomout
   /// restores it to 60.
   /// </summary>
   public void zoomin()

    {
        Camera.main.fieldOfView = 10;
    }

    /// <summary>
    /// Sets the field of view straight to 60 rather than restoring a saved earlier value, so any
    /// other field of view set on the main camera is overwritten.
    /// </summary>
    public void zoomout()

    {
        Camera.main.fieldOfView = 60;
    }
}
