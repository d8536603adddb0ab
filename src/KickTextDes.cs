/*
 * Floats a sprite upward while fading it out, then destroys its object. Each frame alpha drops by
 * 0.02 and the object rises 0.1 units, so from full alpha it lasts about 50 frames and climbs
 * about 5 units. It needs a SpriteRenderer on the same object.
 */
using UnityEngine;
using System.Collections;

public class KickTextDes : MonoBehaviour
{
    public GameObject img;
    float alpha = 1;

    // Use this for initialization
    void Start()
    {
        // The inspector value is replaced, so the fade always acts on this object.
        img = gameObject;
        StartCoroutine(FadeOut());
    }

    IEnumerator FadeOut()
    {
        while (img.GetComponent<SpriteRenderer>().color.a > 0.02f)
        {
            yield return new WaitForEndOfFrame();
            alpha -= 0.02f;
            transform.position = new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z);
            img.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, alpha);
            if (img.GetComponent<SpriteRenderer>().color.a < 0.02f)
            {
                Destroy(this.gameObject);
                break;
            }
        }
    }
}
