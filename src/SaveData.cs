/*
 * Counts answers per day in PlayerPrefs under keys made of today's date in d-M-yy form plus
 * -gameN-all or -gameN-benar.
 */
using UnityEngine;

public class SaveData {
	public static void saveSalahGame2()
	{
		string key = System.DateTime.Today.ToString ("d-M-yy") + "-game2-all";
		int all = PlayerPrefs.GetInt (key, 0);
		all++;
		PlayerPrefs.SetInt (key, all);
	}

	public static void saveBenarGame2()
	{
		string key = System.DateTime.Today.ToString ("d-M-yy") + "-game2-benar";
		int benar = PlayerPrefs.GetInt (key, 0);
		benar++;
		PlayerPrefs.SetInt (key, benar);
		// A correct answer raises benar and then all, so all is the total number of answers and
		// benar divided by all is the share that were right.
		saveSalahGame2 ();
	}

	public static void saveSalahGame3()
	{
		Debug.Log("salah");
		string key = System.DateTime.Today.ToString ("d-M-yy") + "-game3-all";
		int all = PlayerPrefs.GetInt (key, 0);
		all++;
		PlayerPrefs.SetInt (key, all);
	}
	
	public static void saveBenarGame3()
	{
		Debug.Log("benar");
		string key = System.DateTime.Today.ToString ("d-M-yy") + "-game3-benar";
		int benar = PlayerPrefs.GetInt (key, 0);
		benar++;
		PlayerPrefs.SetInt (key, benar);
		saveSalahGame3 ();
	}
}
