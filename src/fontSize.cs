/*
 * Sets GUIText font size to screen width / 40 with integer division, e.g. 1000 gives 25.
 */
using UnityEngine;

public class fontSize : MonoBehaviour {

	void Start() {
		int size = Mathf.RoundToInt (Screen.width / 40);
		this.GetComponent<GUIText>().fontSize = size;
	}
}
