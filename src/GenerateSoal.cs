using UnityEngine;

/// <summary>
/// Quiz (game 2): plays the clip of one picture and shows it among other pictures on the KlikJawab
/// options; each answer is counted by day through SaveData.
/// </summary>
public class GenerateSoal : MonoBehaviour {
	[SerializeField]
	private Sprite[] gambar;

	/// <summary>
	/// The spoken name of each picture, in the same order as gambar.
	/// </summary>
	[SerializeField]
	private AudioClip[] suaraGambar;

	[SerializeField]
	private AudioSource sour;

	[SerializeField]
	private AudioClip benarClip;

	[SerializeField]
	private AudioClip salahClip;

	[SerializeField]
	private KlikJawab[] pilihan;

	private int idBenar;
	private bool menunggu;
	private float timer;

	void Start(){
		buatSoal();
	}

	/// <summary>
	/// After an answer the next question waits a second, so the right or wrong clip is heard.
	/// </summary>
	void Update(){
		if(!menunggu){
			timer += Time.deltaTime;
			if(timer >= 1f){
				buatSoal();
			}
		}
	}

	/// <summary>
	/// Puts the right picture on a random option and distinct other pictures on the rest; the
	/// options' ids index the drawn array.
	/// </summary>
	private void buatSoal(){
		int benar = Random.Range(0, gambar.Length);
		idBenar = Random.Range(0, pilihan.Length);
		Sprite[] soal = new Sprite[pilihan.Length];
		System.Collections.Generic.List<int> dipakai = new System.Collections.Generic.List<int>();
		dipakai.Add(benar);
		for(int i=0;i<soal.Length;i++){
			if(i == idBenar){
				soal[i] = gambar[benar];
				continue;
			}
			int lain;
			do{
				lain = Random.Range(0, gambar.Length);
			}while(dipakai.Contains(lain));
			dipakai.Add(lain);
			soal[i] = gambar[lain];
		}
		for(int i=0;i<pilihan.Length;i++){
			pilihan[i].redraw(soal);
		}
		sour.clip = suaraGambar[benar];
		sour.Play();
		timer = 0;
		menunggu = true;
	}

	public bool bsJawab(){
		return menunggu;
	}

	public void jawab(int id){
		menunggu = false;
		if(id == idBenar){
			SaveData.saveBenarGame2();
			sour.clip = benarClip;
		}else{
			SaveData.saveSalahGame2();
			sour.clip = salahClip;
		}
		sour.Play();
	}
}
