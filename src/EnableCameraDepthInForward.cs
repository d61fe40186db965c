/*
 * On start, makes the required Camera render a depth texture, but only when its depth texture mode
 * is None; any mode already set is kept.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class EnableCameraDepthInForward : MonoBehaviour {
    void Start() {
        Set();
    }

    private void Set() {
        if (GetComponent<Camera>().depthTextureMode ==
          DepthTextureMode.None) {
            GetComponent<Camera>().depthTextureMode =
              DepthTextureMode.Depth;
        }
    }
}
