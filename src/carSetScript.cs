using UnityEngine;

public class carSetScript : MonoBehaviour {
	public GameObject[] cars;

	void Start () {
		// Puts the car chosen in the garage (playerCarNo, 1 to 16) where this object stands.
		int carNo = PlayerPrefs.GetInt ("playerCarNo");
		Instantiate (cars [carNo - 1], transform.position, Quaternion.identity);
	}
}
