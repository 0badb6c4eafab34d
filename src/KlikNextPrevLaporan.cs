/*
 * On click, tells the linked report slider to step to the next or previous section, depending on
 * the serialized type.
 */
using UnityEngine;

public class KlikNextPrevLaporan : MonoBehaviour {
	private enum Jenis {prev,next};
	
	[SerializeField]
	private Jenis tipe;

	[SerializeField]
	private SlideLaporan laporan;

	void Start(){
		
	}

	void OnMouseUp(){
		if(tipe == Jenis.next){
			laporan.moveNext();
		}else if(tipe == Jenis.prev){
			laporan.movePrev();
		}
	}
}
