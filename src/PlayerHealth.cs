/*
 * Keeps a single static health value, seeded from iHealth in Start, which others lower. Once it is
 * at zero or below, every physics step disables the hinge joints of Parts2 and calls the loss
 * check of the current mode.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public static int Health;
    public int iHealth;
    public Transform[] Parts2;
    // Use this for initialization
    void Start()
    {
        Health = iHealth;
        // Only scene index 6 keeps the P1 and P2 components enabled; both must exist on this
        // object.
        if (Application.loadedLevel != 6)
        {
            GetComponent<P1>().enabled = false;
            GetComponent<P2>().enabled = false;
        }
    }

    void FixedUpdate()
    {
        if (Health <= 0)
        {
            for (int i=0;i<Parts2.Length;i++)
            {
                Parts2[i].GetComponent<HingeJoint2D>().enabled = false;
            }
            // The endless mode scene reports to InvModeUIMenu, and any other scene to UIPlayMode.
            if(Application.loadedLevelName== "InvMode")
            {
                InvModeUIMenu.WinLose();
            }
            else
            {
                UIPlayMode.WinLose();
            }
            
        }
    }
}
