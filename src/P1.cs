/*
 * Controls the P1 ragdoll fighter: a static health value shared with the UI and the opponent,
 * colouring of its ten body parts, and forces on the head that move the body. Outside the
 * Multiplayer scene it is input-driven while alive; in Multiplayer only when Spawner.PlayerCount
 * is 0, otherwise it chases P2Head as an AI once MPCountDown.Fight is set. FixedUpdate turns
 * health at or below zero into a one-time collapse.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class P1 : MonoBehaviour {
    /// <summary>
    /// Static, so P1Health, InvUIMenu and P2 read it without a reference; a scene can track only
    /// one P1.
    /// </summary>
    public static int Health;
    public int iHealth;

    public Transform _head;
    public Transform Opplayer;
    /// <summary>
    /// Start fills indices 0 to 9 by child name and every loop walks the whole array, so each entry
    /// needs a SpriteRenderer and a HingeJoint2D.
    /// </summary>
    public Transform[] Parts2;

    public float Speed;

    

    /// <summary>
    /// Set once within 2 units of the opponent in AI mode; while it is true the chase applies no
    /// force.
    /// </summary>
    public bool isKick;
    public bool isDead;

    Transform shield;

   
    private float kickTime;

	// Use this for initialization
	void Start () {
        isDead = false;
        Speed = 20;

        //health
        iHealth = 100;
        Health = iHealth;
        //parts
        _head = transform.FindChild("P1Head");
        // Index 0 is the head; the other names must be direct children, as a missing one leaves
        // null here.
        Parts2[0] = _head;
        Parts2[1] = transform.FindChild("Hend_d_l");
        Parts2[2] = transform.FindChild("Hend_u_l");
        Parts2[3] = transform.FindChild("Hend_d_r");
        Parts2[4] = transform.FindChild("Hend_u_r");
        Parts2[5] = transform.FindChild("Leg_d_l");
        Parts2[6] = transform.FindChild("Leg_u_l");
        Parts2[7] = transform.FindChild("Leg_d_r");
        Parts2[8] = transform.FindChild("Leg_u_r");
        Parts2[9] = transform.FindChild("body_down");

        shield = Parts2[9].FindChild("Shield");
        shield.gameObject.SetActive(false);
        
        // Finds P2Head only if it is a direct child; otherwise it stays null until the AI branch
        // looks it up scene-wide.
        Opplayer = transform.Find("P2Head");

        // A saved value of 0, also the result for a missing key, applies the tint; any other value
        // keeps the sprites' own colours. In Multiplayer the input-driven side reads Skin and the
        // AI side reads OPCount.
        if (Application.loadedLevelName != "Multiplayer")
        {
            if (PlayerPrefs.GetInt("P1") == 0)
            {
                for (int i = 0; i < Parts2.Length; i++)
                {
                    Parts2[i]
                        .GetComponent<SpriteRenderer>().color = new Color(0, 255, 0);

                }
            }
        }
        else
        {
            if (Spawner.PlayerCount == 0)
            {
                if (PlayerPrefs.GetInt("Skin") == 0)
                {
                    for (int i = 0; i < Parts2.Length; i++)
                    {
                        Parts2[i]
                            .GetComponent<SpriteRenderer>().color = new Color(0, 255, 0);
                    }
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("OPCount") == 0)
                {
                    for (int i = 0; i < Parts2.Length; i++)
                    {
                        Parts2[i]
                            .GetComponent<SpriteRenderer>().color = new Color(255, 0, 0);
                    }
                }
            }
        }
	}
    void FixedUpdate()
    {
        iHealth = Health;
        // isDead makes the hinge release and the MPModeUI.Win flag happen once, however long
        // health stays at or below zero.
        if (Health <= 0)
            if (!isDead)
            {
                for (int i = 0; i < Parts2.Length; i++)
                {
                    Parts2[i].GetComponent<HingeJoint2D>().enabled = false;
                    MPModeUI.Win = true;
                    isDead = true;
                }
            }
    }

    void Update () {
        if (Health > 0)
        {
            if (Application.loadedLevelName == "Multiplayer")
            {

                if (Spawner.PlayerCount == 0)
                {
                    // Keyboard axes and on-screen CrossPlatformInput axes each add force, so both
                    // at once push twice as hard.
                    _head.GetComponent<Rigidbody2D>().AddForce(new Vector2
                        (Input.GetAxis("Horizontal") * Speed, Input.GetAxis("Vertical") * Speed));
                    _head.GetComponent<Rigidbody2D>().AddForce(new Vector2
                        (CrossPlatformInputManager.GetAxis("Horizontal") * Speed, CrossPlatformInputManager.GetAxis("Vertical") * Speed));
                }
                else
                {
                    // The AI waits for the countdown flag and stops as soon as either fighter's
                    // health is gone.
                    if ((MPCountDown.Fight == true)&&(Health > 0)&&(P2.Health > 0))
                    {
                        if (Opplayer == null)
                            Opplayer = GameObject.Find("P2Head").transform;
                        // Checks 1.2 to 10 units ahead along the head's up axis; if the first
                        // collider hit is named Ships, the branch below replaces the chase.
                        RaycastHit2D hit = Physics2D.Linecast(_head.transform.position + _head.transform.up * 1.2f,
                             _head.transform.position + _head.transform.up * 10f);
                        Debug.DrawLine(_head.transform.position + _head.transform.up * 1.2f,
                            _head.transform.position + _head.transform.up * 10f);
                        if ((hit.collider == null) || hit.collider.name != "Ships")
                        {
                            // E.g. opponent 3 right and 4 up (same z) gives dist 5, v (0.6, 0.8)
                            // and a force of (12, 16).
                            Vector3 dir = Opplayer.position - _head.transform.position;
                            float dist = dir.magnitude;
                            Vector3 v = dir / dist;
                            v.Normalize();
                            Debug.Log(v);


                            if (!isKick)
                            {
                                _head.GetComponent<Rigidbody2D>().AddForce(v * 20);
                            }
                            else
                            {
                                // kickTime counts the hold time and is reset once it passes 1 s.
                                kickTime += 1f * Time.deltaTime;
                                if (kickTime > 1f)
                                {
                                    isKick = false;
                                    kickTime = 0;
                                }
                            }
                            // Tested after the timer step, so while the gap stays under 2 units
                            // isKick is set again in the frame it clears and the AI stays still.
                            if (dist < 2)
                            { isKick = true; }
                        }
                        else
                        {

                            // Here the two positions are summed and normalised, then replaced by a
                            // diagonal: e.g. (0.6, 0.8) meets the first test and becomes (-1, -1),
                            // about (-0.71, -0.71) after normalising, times 20. If no test
                            // matches, v keeps its normalised value.
                            Vector3 dir = Opplayer.position + _head.transform.position;
                            float dist = dir.magnitude;
                            Vector3 v = dir / dist;
                            v.Normalize();

                            if ((v.x > 0) && (v.x < 1) && (v.y <= 1))
                            {
                                v = new Vector3(-1f,-1f,v.z);
                            }
                            else if ((v.y < 1) && (v.y > 0) && (v.x <= 1))
                            {
                                v = new Vector3(-1f, -1f, v.z);
                            }
                            else if ((v.y > -1) && (v.y < 0) && (v.x <= 1))
                            {
                                v = new Vector3(-1f, 1f, v.z);
                            }
                            else if ((v.x < 1) && (v.x > 0) && (v.y <= -1))
                            {
                                v = new Vector3(-1f, 1f, v.z);
                            }
                            else if ((v.x < 0) && (v.x > -1) && (v.y <= -1))
                            {
                                v = new Vector3(1f, 1f, v.z);
                            }
                            else if ((v.y < 0) && (v.y > -1) && (v.x <= -1))
                            {
                                v = new Vector3(1f, 1f, v.z);
                            }
                            else if ((v.y < 1) && (v.y > 0) && (v.x <= -1))
                            {
                                v = new Vector3(1f, -1f, v.z);
                            }
                            else if ((v.x < 0) && (v.x > -1) && (v.y <= 1))
                            {
                                v = new Vector3(1f, -1f, v.z);
                            }
                            v.Normalize();
                                if (!isKick)
                                {
                                    _head.GetComponent<Rigidbody2D>().AddForce(v * 20);
                                }



                            
                        }
                    }
                }
            }
            else
            {
                _head.GetComponent<Rigidbody2D>().AddForce(new Vector2
                    (Input.GetAxis("Horizontal") * Speed, Input.GetAxis("Vertical") * Speed));
                _head.GetComponent<Rigidbody2D>().AddForce(new Vector2
                    (CrossPlatformInputManager.GetAxis("Horizontal") * Speed, CrossPlatformInputManager.GetAxis("Vertical") * Speed));
            }
        }
    }
}
