using UnityEngine;

public class isikolotrigger : MonoBehaviour {

	private GKenalWarna MainScript; 
	private Camera mainCamera;
	private Vector3 mousePos;

	void Start () {
		// Mencari objek yang namanya GKenalWarna
		MainScript = GameObject.Find("GKenalWarna").GetComponent<GKenalWarna>();
		// Mencari objek yang namanya Main Camera
		mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
	}
	void Update () {
		// Melakukan pengecekan dot boleh diwarnai dan tombol kiri mouse sedang ditekan. Jika terpenuhi maka...
		if(MainScript.boleMasukTrigger && Input.GetMouseButton(0)){
			// Posisi mouse di dalam game.
			mousePos = mainCamera.ScreenToWorldPoint(Input.mousePosition);
			// Jika mouse ada di atas dot ini, dot ini yang diwarnai.
			if(collider.bounds.Contains(new Vector3(mousePos.x, mousePos.y, transform.position.z))){
				// Mengambil nomor dot dari nama objek (MaxiDot0..MaxiDot79) dan dipindah menjadi integer
				int nomorDot;
				int.TryParse(name.Substring(7), out nomorDot);
				MainScript.triggeredOnThisDot = nomorDot;
				MainScript.Menggambar();
			}
		}
	}
}
