/*
 * Correct-answer object. At start it flags the question UI and spawns its own hidden point label
 * and star particles at fixed spots. While the magnet is on, it is pulled toward a player within
 * 10 units. When the player hits it, it moves those effects to its spot, requests a new question,
 * raises the combo and adds to the score.
 */
using UnityEngine;

public class destroyO : MonoBehaviour
{
    public GameObject StarParticle;
    GameObject StarParticle2;
    public GameObject getPointO;
    float timer = 0f;
    Vector3 oldPosition;
    GameObject getPointO2;
    ParticleSystem ps;
    AudioSource audioD;


    // Use this for initialization
    void Start()
    {
        audioD = GetComponent<AudioSource>();

        GameObject QuestionText = GameObject.Find("QuestionText");
        guiText guiScript = QuestionText.GetComponent<guiText>();
        guiScript.answerSw = true;

        // Spawned once per object, so every hit reuses these two instances.
        getPointO2 = (GameObject)Instantiate(getPointO, new Vector3(50f, 20f, 5f), Quaternion.identity);
        StarParticle2 = (GameObject)Instantiate(StarParticle, new Vector3(60f, 20f, 5f), Quaternion.identity);
        ps = StarParticle2.GetComponent<ParticleSystem>();
        getPointO2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        GameObject Player = GameObject.FindWithTag("Player");
        GameObject QuestionText = GameObject.Find("QuestionText");
        guiText guiScript = QuestionText.GetComponent<guiText>();

        if (guiScript.magnetOn && Vector3.Distance(transform.position, Player.transform.position) < 10f)
        {
            // Covers a fifth of the remaining gap each frame, so it closes fast and eases near the
            // player.
            transform.position = Vector3.Lerp(transform.position, Player.transform.position, 0.2f);
        }

    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            oldPosition = transform.position;
            getPointO2.transform.position = oldPosition;
            StarParticle2.transform.position = oldPosition;

            GameObject QuestionText = GameObject.Find("QuestionText");
            guiText guiScript = QuestionText.GetComponent<guiText>();
            // The question UI reads this flag to make the next question.
            guiScript.makeQuestion = true;

            GameObject TimeText = GameObject.Find("TimeText");
            timeScript guiTime = TimeText.GetComponent<timeScript>();
            guiTime.ComboOn = true;
            guiTime.ComboNum += 1;

            GameObject ScoreText = GameObject.Find("ScoreText");
            score sc = ScoreText.GetComponent<score>();
            // Example: on the third combo with Qpoint 10, the score gains 3 × 5 + 10 = 25.
            sc.scoreText += guiTime.ComboNum * 5 + guiScript.Qpoint;
            // Shown after the combo is counted: the label reads it as it becomes active.
            getPointO2.SetActive(true);

            audioD.Play();
            ps.Play();

        }

    }
}
