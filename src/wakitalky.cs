/*
 * A spinning pickup: when the Player hits it, it plays correctSound, spawns rTime once while the
 * guide flag on QuestionText's guiText is off, resets that object's timer and disables itself.
 */
using UnityEngine;

public class wakitalky : MonoBehaviour {
    public GameObject correctSound;
    public GameObject StarParticle;
    public GameObject rTime;
    // Update is called once per frame
    void Update() {
        // Turns at 80 degrees per second about the y axis, independent of frame rate.
        transform.Rotate(0, 80 * Time.deltaTime, 0);
    }
    void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "Player") {
            Instantiate(correctSound, transform.position, Quaternion.identity);
            print("R");
            // Needs an active object named QuestionText with a guiText component; otherwise
            // GameObject.Find returns null and the next line throws.
            GameObject gameControl = GameObject.Find("QuestionText");
            guiText gC = gameControl.GetComponent<guiText>();
            print("R " + gC.nGuideOn);
            if (!gC.nGuideOn) {
                Instantiate(rTime, new Vector3(0.94f, 0.65f, 0), Quaternion.identity);
                gC.nGuideOn = true;
            }
            gC.nGuideTimer = 0;
            // Disabling the object stops Update and any further collisions, so each pickup
            // triggers only once.
            gameObject.SetActive(false);
        }
    }
}
