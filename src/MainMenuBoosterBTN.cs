/*
 * A shop button that sells one item. With "Money" at 300 and myCost 250, a press leaves 50 and
 * raises the count stored under myName by one; with 200, nothing changes. The label reads the
 * count each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuBoosterBTN : MonoBehaviour {
    public int myCost;
    public string myName;
    public Text count;
    void Update()
    {
        count.text = PlayerPrefs.GetInt(myName).ToString();
    }
    public void BuyBooster()
    {
        if(PlayerPrefs.GetInt("Money")>=myCost)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")-myCost);
            PlayerPrefs.SetInt(myName, PlayerPrefs.GetInt(myName)+1);
        }
    }
}
