/*
 * Raises its object 0.1 and grows it 0.01 in X and Y every frame, then destroys it after
 * destroyAfter seconds.
 */
using UnityEngine;

public class countD : MonoBehaviour {
    float timer = 0;
    public float destroyAfter = 2;

    
	void Start () {
	
	}
	

	void Update () {
        transform.position += new Vector3(0f, 0.1f, 0f);
        transform.localScale += new Vector3(0.01f, 0.01f, 0f);

        timer += Time.deltaTime;
        if (destroyAfter <= timer)
        {
            Destroy(gameObject);
        }

    }
}
