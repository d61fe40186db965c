using UnityEngine;

public class bombtest : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Checks the tag of the hit collider but prints the tag of its GameObject.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.collider.tag=="drift" || col.collider.tag == "colBody"){
			print(col.gameObject.tag);
		}
	}
}
