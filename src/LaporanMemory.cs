/*
 * Shows the game3 results for the last few days, one row per tanggal entry with today first. It
 * reads the date-keyed play and correct counts that SaveData writes, shows both as text, and
 * stretches each bar to the percentage correct.
 */
using UnityEngine;

public class LaporanMemory : MonoBehaviour {
	[SerializeField]
	private TextMesh[] tanggal;
	
	[SerializeField]
	private TextMesh[] persen;
	
	[SerializeField]
	private TextMesh[] jumMain;

	[SerializeField]
	private GameObject[] bar;


	void Start(){
		for(int i=0;i<tanggal.Length;i++){
			System.DateTime tgl = System.DateTime.Today.AddDays(-i);
			if(i==0){
				tanggal[i].text = "Hari ini";
			}else{
				tanggal[i].text = tgl.ToString("dd")+" "+getNamaBulan(tgl.Month); 
			}
			// Same d-M-yy key prefix as SaveData; the all count grows on every answer, correct or
			// not.
			int all = PlayerPrefs.GetInt(tgl.ToString("d-M-yy")+"-game3-all",0);
			int benar;
			if(all==0)
				benar = 0;
			else
				benar = PlayerPrefs.GetInt(tgl.ToString("d-M-yy")+"-game3-benar",0)*100 / all;
			jumMain[i].text = all.ToString()+"X bermain";
			persen[i].text = benar.ToString()+"% jawaban benar";
			
			Vector3 scale = bar[i].transform.localScale;
			scale.x = 5*benar/100f;
			bar[i].transform.localScale = scale;
			Vector3 pos = bar[i].transform.localPosition;
			// A 50% bar is 2.5 wide and centred at -1.25, so its left end stays at -2.5.
			pos.x = -2.5f+scale.x/2.0f;
			bar[i].transform.localPosition = pos;
		}
	}
	
	void Update(){
		
	}
	
	string getNamaBulan(int bulan){
		switch (bulan) {
		case 1:
			return "Januari";
		case 2:
			return "Februari";
		case 3:
			return "Maret";
		case 4:
			return "April";
		case 5:
			return "Mei";
		case 6:
			return "Juni";
		case 7:
			return "Juli";
		case 8:
			return "Agustus";
		case 9:
			return "September";
		case 10:
			return "Oktober";
		case 11:
			return "November";
		case 12:
			return "Desember";
		default:
			break;
		}
		
		return "se";
	}
}
