using UnityEngine;

/// <summary>
/// Floating score label. It rises 0.3 units and grows 0.01 per frame, then hides itself after
/// destroyAfter seconds.
/// </summary>
public class getPointMove : MonoBehaviour {
    float timer;
    public float destroyAfter = 2f;
    // Runs each time the label is shown again, so it shows the points of the latest hit.
    void OnEnable () {

        GameObject questionText = GameObject.Find("QuestionText");
        guiText question = questionText.GetComponent<guiText>();

        GameObject timeText = GameObject.Find("TimeText");
        timeScript ts = timeText.GetComponent<timeScript>();


        // Points shown are combo count times 5 plus the question's points, e.g. combo 3 with 10
        // points gives 25.
        int getPoint = ts.ComboNum * 5 + question.Qpoint;

        GetComponent<TextMesh>().text = getPoint.ToString();
    }
	
	// Update is called once per frame
	void Update () {
        transform.position += new Vector3(0, 0.3f, 0);
        transform.localScale += new Vector3(0.01f,0.01f,0);

        this.timer += Time.deltaTime;

        if (destroyAfter <= this.timer) {
            // Position, scale and timer are reset and the object is deactivated rather than
            // destroyed, so it can be reused.
            transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

            this.timer = 0f;

            gameObject.SetActive(false);

        }
    }
}
