/*
 * Moves a label up by 0.3 units and grows its scale by 0.01 every frame. After destroyAfter
 * seconds it resets its position, scale and timer and deactivates itself, so it can be shown
 * again.
 */
using UnityEngine;

public class getPointXMove : MonoBehaviour {
    float timer;
    public float destroyAfter = 2f;

    // Update is called once per frame
    void Update () {
        transform.position += new Vector3(0, 0.3f, 0);
        transform.localScale += new Vector3(0.01f,0.01f,0);

        this.timer += Time.deltaTime;

        if (destroyAfter <= this.timer)
        {
            transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

            gameObject.SetActive(false);
            this.timer = 0f;

        }
    }
}
