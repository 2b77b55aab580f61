/*
 * Drives an exit prompt: enabling it requests an ad, Yes quits the app, No hides the prompt, and
 * topGames opens a store page.
 */
using UnityEngine;

public class ExitUIController : MonoBehaviour {

	
	
	void OnEnable()
		
	{

		// Runs on every enable, so each reopening requests another ad.
		ConsoliAds.Instance.ShowAd (1);
		
	}
	
	void Start ()
	
	{
		
	}
	
	// Update is called once per frame
	
	void Update ()
	
	{
		
	}
	
	public void YesPressed()
	
	{
		
		Application.Quit ();
		
	}
	
	
	
	public void noPressed()
	
	{ 
		
		this.gameObject.SetActive(false);
		
	}



	public void topGames(int id)
	{

		
		// Ids other than 1, 2 or 3 open nothing.
		if(id == 1)
		{
		
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.galvatro.modern.combat.frontline.mission");

		}
		else if(id == 2)
		{
		
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.galvatro.gun.war.day");

		}
		
		else if(id == 3)
		{
		
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.galvatro.extreme.impossible.bus.simulator");

		}
		
		
		
	}
	
	
}
