/*
 * Public calls play the assigned clip through the audio source, start every listed particle
 * system, and have the scene manager load the Memory scene.
 */
using UnityEngine;

public class AnimHandleerGame3 : MonoBehaviour {
	[SerializeField]
	private SceneManager manager;

	[SerializeField]
	private AudioClip clip;

	[SerializeField]
	private AudioSource sour;

	public void playSuara(){
		sour.clip = clip;
		sour.Play();
	}

	[SerializeField]
	private ParticleSystem[] particle;

	public void endScene(){
		manager.loadScreen("Memory");
	}
	
	public void PlayPartikel(){
		for(int a=0;a<particle.Length;a++){
			particle[a].Play();
		}
	}
}
