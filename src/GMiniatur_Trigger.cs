using UnityEngine;

public class GMiniatur_Trigger : MonoBehaviour {
	public GMiniatur gameMiniatur;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider objCollid){
		if(objCollid.collider.name.Length >= 7 && objCollid.collider.name.Substring(0, 7) == "pesawat"){
			gameMiniatur.savePosBurung = GetComponent<UIButtonMaxi>().transform.position;
			gameMiniatur.paksaMasuk = false;
			gameMiniatur.animateObjek2[0].End();
		}
	}
}
