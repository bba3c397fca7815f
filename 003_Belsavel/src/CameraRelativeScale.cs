using UnityEngine;

[ExecuteInEditMode]
public class CameraRelativeScale : MonoBehaviour {

    public bool hasZoomLimit;
    public float zoomLimit;
    public float objectScale;
    void OnWillRenderObject()
    {
        //if it's the editor
        #if UNITY_EDITOR
        if (Camera.current.name == "SceneCamera") return;
        #endif

        Plane cameraPlane = new Plane(Camera.current.transform.forward, Camera.current.transform.position);
        float distanceFromCamera = cameraPlane.GetDistanceToPoint(transform.position);

        float uniformScale = (hasZoomLimit) ? Mathf.Min(zoomLimit, distanceFromCamera) : distanceFromCamera;
        uniformScale *= objectScale;
        transform.localScale = new Vector3(uniformScale, uniformScale, uniformScale);
    }


}
