/*
 * Fills the attached image by P1's health out of 100 each frame: health 75 gives fill 0.75.
 */
using UnityEngine;
using UnityEngine.UI;

public class P1Health : MonoBehaviour {

    public Image img;
    public float i;
	
	void Start () {
        img = GetComponent<Image>();
	}

    void Update()
    {
        
        i = P1.Health;
        i = i / 100;
        img.fillAmount = i;
    }
}
