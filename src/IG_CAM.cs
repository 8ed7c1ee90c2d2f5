/*
 * Makes the camera follow the player at the offset it had at Start, smoothed and clamped to a
 * Boundary box, and plays timed random shakes. Following pauses while a shake runs, so the two
 * don't fight over position.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
    public float xMin, xMax, yMin, yMax;
}

public class IG_CAM : MonoBehaviour {
    public Boundary boundary;

    public Transform target;
    private Vector3 offset;
    private float smoothing = 5f;

    public Transform camTransform;

    float shakeTime;
    float shakeAmount = 0.1f;
    float decreaseFactor = 1;

    Vector3 originalPos;

    void Start()
    {
        smoothing = 5f;
        shakeAmount = 0.1f;
        decreaseFactor = 1;
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        offset = transform.position - target.position;
    }

    /// <summary>
    /// The shake jitters around the local position at the time of the call, and its time counts
    /// down at decreaseFactor per second.
    /// </summary>
    public void shaker(float time, float amount)
    {
        originalPos = camTransform.localPosition;
        shakeAmount = amount;
        shakeTime = time;
    }

    void Update()
    {

        if (shakeTime > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
            shakeTime -= Time.deltaTime * decreaseFactor;
            if (shakeTime <= 0)
            {
                // Snaps back so no jitter offset is left behind.
                camTransform.localPosition = originalPos;
            }
        }
        else
        {
            shakeTime = 0f;
        }
    }

    void FixedUpdate()
    {
        if (shakeTime <= 0)
        {
            Vector3 targetCamPos = target.position + offset;
            // Moves a fixed fraction of the remaining gap per physics step: with smoothing 5 and a
            // 0.02 s step, that is 10%.
            transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
            transform.position = new Vector3(
                Mathf.Clamp(transform.position.x, boundary.xMin, boundary.xMax),
                Mathf.Clamp(transform.position.y, boundary.yMin, boundary.yMax),
                -10);
        }
    }
}
