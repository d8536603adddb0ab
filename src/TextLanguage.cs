/*
 * Sets this Text to RusText when "language" is 0 and to EngText otherwise, and repeats this every
 * physics step so a change of language appears without reloading.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLanguage: MonoBehaviour {

	private Text text;
	public string RusText;
	public string EngText;

	void Start () {
		text=GetComponent<Text>();
		if (PlayerPrefs.GetInt ("language") == 0) {
			text.text = RusText;
		} else {
			text.text = EngText;
		}
	}

		void FixedUpdate () {
		if (PlayerPrefs.GetInt ("language") == 0) {
			text.text = RusText;
		}
		else {
			text.text = EngText;
				}
	}
}
