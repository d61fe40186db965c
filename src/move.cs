/*
 * A touch button drawn with GUITexture: a touch on it shows button2 and spawns starParticle at the
 * button every frame the touch lasts, and lifting the finger over it restores button1.
 */
using UnityEngine;

public class move : MonoBehaviour {
	public Texture2D button1;
	public Texture2D button2;
	public GameObject starParticle;

	// Use this for initialization
	void Start () {
		GetComponent<GUITexture>().texture = button1;
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches){
			// This is checked per touch, so two fingers on the button spawn two particles in one
			// frame; a touch that slides off before ending leaves button2 showing.
			if(GetComponent<GUITexture>().HitTest(touch.position) && touch.phase != TouchPhase.Ended){
				GetComponent<GUITexture>().texture = button2;
				Instantiate(starParticle,transform.position, Quaternion.identity);
			}else if(GetComponent<GUITexture>().HitTest(touch.position) && touch.phase == TouchPhase.Ended){
				GetComponent<GUITexture>().texture = button1;
			}
		}
	}
}
