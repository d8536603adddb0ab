/*
 * Holds the booster effects as static flags that other scripts can read. Each Set method spends
 * one stored unit from PlayerPrefs, and only when the count is above zero. Update times out the
 * shield after 5 seconds and invulnerability after 30. forceActive and speedActive have no timer
 * here and stay set until Start runs again.
 */
using UnityEngine;

public class BoostersLVL : MonoBehaviour 
{
	public GameObject shield;
	public static bool shieldActive;
	public static bool forceActive;
	public static bool speedActive;
	public static bool InvulnerabilityActive;
	public float shieldTimer;
	public float InvTimer;
	
	void Start()
	{
		shieldActive = false;
		forceActive = false;
		speedActive = false;
		InvulnerabilityActive = false;
	}
	void Update()
	{
		// Finds the Shield-tagged object when none is assigned and hides it, so SetShield can turn
		// it on later.
		if (shield == null) 
		{
			shield = GameObject.FindGameObjectWithTag("Shield");
			shield.SetActive(false);
		}
		if (shieldActive) 
		{
			shieldTimer+=1*Time.deltaTime;
			if(shieldTimer>5)
			{
				shieldActive =false;
				shield.SetActive(false);
				shieldTimer = 0;
			}
		}
		if (InvulnerabilityActive) 
		{
			InvTimer+=1*Time.deltaTime;
			if(InvTimer>30)
			{
				InvulnerabilityActive=false;
				InvTimer = 0;
			}
		}
	}
	public void SetShield()
	{
		if (PlayerPrefs.GetInt ("shield") > 0) 
		{
			shield.SetActive(true);
			shieldActive = true;
			PlayerPrefs.SetInt("shield",PlayerPrefs.GetInt("shield")-1);
		}
	}
	public void SetForce()
	{
		if (PlayerPrefs.GetInt ("force") > 0) 
		{
			forceActive = true;
			PlayerPrefs.SetInt("force",PlayerPrefs.GetInt("force")-1);
		}
	}
	public void SetSpeed()
	{
		if (PlayerPrefs.GetInt ("speed") > 0) 
		{
			speedActive = true;
			PlayerPrefs.SetInt("speed",PlayerPrefs.GetInt("speed")-1);
		}
	}
	public void SetHealth()
	{
		if (PlayerPrefs.GetInt ("health") > 0) 
		{
			// Adds 50 health with no upper limit applied in this method.
			PlayerHealth.Health = PlayerHealth.Health + 50;
			PlayerPrefs.SetInt("health",PlayerPrefs.GetInt("health")-1);
		}
	}
	public void SetDead()
	{
		if (PlayerPrefs.GetInt ("dead") > 0) 
		{
			// Takes 50 health from the first enemy in the main camera's WinLose.Enemy list.
			Camera.main.GetComponent <WinLose>().Enemy[0].GetComponent<EnemyHealth>().Health= Camera.main.GetComponent<WinLose>().Enemy[0].GetComponent<EnemyHealth>().Health-50;
			PlayerPrefs.SetInt("dead",PlayerPrefs.GetInt("dead")-1);
		}
	}
	public void SetInvulnerability()
	{
		if (PlayerPrefs.GetInt ("invulnerability") > 0)
		{
			InvulnerabilityActive = true;
			PlayerPrefs.SetInt("invulnerability",PlayerPrefs.GetInt("invulnerability")-1);
		}
	}
}
