/*
 * On start, places five copies of sample at distinct, randomly chosen points taken from a fixed
 * set of ten grid positions on the y = 0 plane.
 */
using System.Collections.Generic;
using UnityEngine;

public class Vector2Array : MonoBehaviour {
    public GameObject sample;
    Vector3[] Qposition = new Vector3[10];
    // Use this for initialization
    void Start() {
        Qposition[0] = new Vector3(0, 0, 10);
        Qposition[1] = new Vector3(0, 0, 20);
        Qposition[2] = new Vector3(10, 0, 10);
        Qposition[3] = new Vector3(10, 0, 20);
        Qposition[4] = new Vector3(10, 0, 30);
        Qposition[5] = new Vector3(20, 0, 0);
        Qposition[6] = new Vector3(20, 0, 20);
        Qposition[7] = new Vector3(20, 0, 30);
        Qposition[8] = new Vector3(30, 0, 0);
        Qposition[9] = new Vector3(30, 0, 10);

        List<Vector3> QpositionList = new List<Vector3>(Qposition);
        for (int i = 0; i < 5; i++) {
            // The int overload of Random.Range excludes its upper bound, so indexNum is always a
            // valid index; the list shrinks from 10 to 6 entries across the five picks.
            int indexNum = Random.Range(0, QpositionList.Count);
            Instantiate(sample, QpositionList[indexNum], Quaternion.identity);
            // Removing the chosen point means it can't be drawn again; all ten points differ, so
            // Remove always drops the entry just used.
            QpositionList.Remove(QpositionList[indexNum]);
        }
    }
    // Update is called once per frame
    void Update() {

    }
}
