/*
 * Upgrade shop: three levels are loaded from PlayerPrefs keys "lvl0" to "lvl2", defaulting to 1,
 * and shown on sliders. Buying raises a level, and the cost is level times its spent price, taken
 * from the saved score.
 */
using UnityEngine;
using UnityEngine.UI;
public class fireshop : MonoBehaviour {
	public Slider[] sliders;
	public int[] spent;
	public int[] lvl;
	public Text[] spentT;
	public Text score;
	public GameObject Loading;
	// Use this for initialization
	void Start () {
		lvl = new int[3];
		for(int i = 0; i < lvl.Length; i++)
		{
			
			lvl[i] = PlayerPrefs.GetInt("lvl"+i,1);
		}
		for(int i = 0; i < lvl.Length; i++)
			{
			
			sliders[i].value  = lvl[i];
		}
		UpdateScore();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void buy(int i)
	{
		// Score must exceed the cost strictly; at level 2 with price 100, a score of exactly 200
		// is refused.
		if(PlayerPrefs.GetInt("score", 0) >  lvl[i]*spent[i])
		{
			PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score", 0) - lvl[i]*spent[i]);
			lvl[i]++;
			sliders[i].value = lvl[i];
			// Saved immediately, so the level survives a scene reload.
			PlayerPrefs.SetInt("lvl"+i,lvl[i]);
			UpdateScore();
		}
	}
	void UpdateScore()
	{
		score.text = PlayerPrefs.GetInt("score", 0).ToString();
		for (int i = 0; i < spentT.Length; i++)
		{
			spentT[i].text = (lvl[i]*spent[i]).ToString();
		}
	}
	public void resume()
	{
		Application.LoadLevel("Screen1");
	}
	public void loadinglevel()
	{
		Loading.SetActive(true);
		Application.LoadLevel("Level1");
	}
}
