using UnityEngine;

public class Cam_shaker : MonoBehaviour
{
    public float shakeTime;
    public float shakeStrength;

    IG_CAM iG_CAM;
    // Start is called before the first frame update
    void Start()
    {
        iG_CAM = GameObject.Find("Main Camera").GetComponent<IG_CAM>();
        iG_CAM.shaker(shakeTime, shakeStrength);
    }

}
