using UnityEngine;

public class SubMenu_Collid : MonoBehaviour {

	private SubMenu MainScript; 
	private Camera mainCamera;
	private Vector3 mousePos;
	private BoxCollider objKotakKecil;

	void Start () {
		// Mencari objek yang namanya ScriptController
		MainScript = GameObject.Find("ScriptController").GetComponent<SubMenu>();
		// Mencari objek yang namanya Main Camera
		mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		// Mencari objek yang namanya 'KotakKecil'
		objKotakKecil = GameObject.Find("KotakKecil").GetComponent<BoxCollider>();
		
	}
	void Update () {
		// Melakukan pengecekan klik tombol kiri pada mouse. Jika terpenuhi maka...
		if(Input.GetMouseButton(0)){
			// Akan mengikuti possi mouse, mouse diklik dan digeser berarti kotaknya juga bergeser.
			mousePos = mainCamera.ScreenToWorldPoint(Input.mousePosition);
			// Mengikuti geseran mouse, body objnya juga bergesernya.
			this.objKotakKecil.transform.position = new Vector3(mousePos.x, mousePos.y, this.objKotakKecil.transform.position.z); 
		}

	}
	
	void OnTriggerEnter (Collider collision) {
		// Melakukan pengecekan jika collider boleh dimasuki dan objeknya adalah icon.
		if(this.MainScript.BoleMasukCollider && collision.collider.name.StartsWith("icon_") ){
			print(collision.gameObject.name);
			
			// Mengambil komponen UIButtonMaxi dari objek yang ditabrak.
			UIButtonMaxi mySpriteAnim = collision.collider.GetComponent<UIButtonMaxi>();
			
			// Melakukan pengecekan jika icon sedang tidak beranimasi maka....
			if( !mySpriteAnim.IsAnimating() ){
				// Mengambil nomor icon dari nama objek dan dipindah menjadi integer
				int numberLengthMin = mySpriteAnim.name.Length-5; int iconIndex;
				string toNumber = mySpriteAnim.name.Substring(5, numberLengthMin);
				int.TryParse(toNumber, out iconIndex);
				mySpriteAnim.playAnimCode("anim");
				MainScript.sfxList[iconIndex].Play();
			}
		}
	}
}
