/*
 * Keeps the music and effect volumes and the last scene name in static fields, and moves the
 * volumes to and from PlayerPrefs.
 */
using UnityEngine;

public class GameSetting {
	
	public static float MusicVolume;
	public static float EffectVolume;

	public static string previousScreen;


	public static void LoadSetting() {		
		// If either key exists, both are read, and a missing one keeps its current static value;
		// with neither key, both default to half.
		bool HasSetting = PlayerPrefs.HasKey("MusicVolume") || PlayerPrefs.HasKey("EffectVolume");
		if( HasSetting ) {
			MusicVolume= PlayerPrefs.GetFloat("MusicVolume", MusicVolume);
			EffectVolume= PlayerPrefs.GetFloat("EffectVolume", EffectVolume);
		}
		else {
			MusicVolume= 0.5f;
			EffectVolume= 0.5f;
		}
	}
	
	public static void SaveSetting() {		
		PlayerPrefs.SetFloat("MusicVolume", MusicVolume);
		PlayerPrefs.SetFloat("EffectVolume", EffectVolume);
	}
}
