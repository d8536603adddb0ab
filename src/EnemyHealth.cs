using UnityEngine;

/// <summary>
/// Holds an enemy's health, set in the prefab; weapons, hits and boosters lower it through
/// GetComponentInParent.
/// </summary>
public class EnemyHealth : MonoBehaviour
{
    public int Health;
    public Transform[] Parts2;
    public bool isDead;

    void FixedUpdate()
    {
        // Once health reaches zero the joints are released, so the body falls apart; in the
        // endless mode the kill is counted once and the next enemy comes.
        if (Health <= 0 && !isDead)
        {
            isDead = true;
            for (int i = 0; i < Parts2.Length; i++)
            {
                Parts2[i].GetComponent<HingeJoint2D>().enabled = false;
            }
            if (Application.loadedLevelName == "InvMode")
            {
                InvModeUIMenu.CountAIDes++;
                FindObjectOfType<SpawnerAIInvMode>().StartInstAI();
            }
        }
    }
}
