using UnityEngine;

public class objectpoolTest2 : MonoBehaviour {
	public GameObject cubeZ;
	GameObject cubeNow;
	// Use this for initialization
	void Start () {
		cubeNow = Instantiate(cubeZ, new Vector3(0, 10, 0), Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
		// Left click hides the single spawned cube and right click shows it again; nothing is
		// destroyed.
		if (Input.GetMouseButtonDown(0))
		{
			cubeNow.SetActive(false);
		}

		if (Input.GetMouseButtonDown(1))
		{
			cubeNow.SetActive(true);
		}
	}
}
