/*
 * Spawns one enemy named "Enemy" at this object's position, using a random entry of Skins other
 * than the skin index saved under "Skin".
 */
using UnityEngine;

public class SpawnerAIInvMode : MonoBehaviour
{
    public Transform[] Skins;

    // Use this for initialization
    void Start () {
        StartInstAI();

    }

    public void StartInstAI()
    {
        // The range excludes 14, so indices run from 0 to 13 and Skins needs at least 14 entries.
        int Skin = UnityEngine.Random.Range(0, 14);
        if(Skin!=PlayerPrefs.GetInt("Skin"))
        {
            Transform Inst = Instantiate<Transform>(Skins[Skin], transform.position, Quaternion.identity);
            Inst.name = "Enemy";
        }
        else
        {
            Skin = UnityEngine.Random.Range(0, 14);
            // Rerolls by running Start again, which calls this method with a fresh draw and
            // repeats until it differs from the saved skin.
            Start();
        }
    }
}
