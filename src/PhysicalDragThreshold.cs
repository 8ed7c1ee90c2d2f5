/*
 * Sets the event system's drag threshold from a physical length, converting 0.5 cm to pixels
 * through the screen's dots per inch.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PhysicalDragThreshold : MonoBehaviour
{
    [SerializeField]
    private EventSystem eventSystem;

    private const float inchToCm = 2.54f;
    private float dragThresholdCM = 0.5f;


    private void Start()
    {
        if (eventSystem == null)
        {
            eventSystem = GetComponent<EventSystem>();
        }

        SetDragThreshold();
    }

    private void SetDragThreshold()
    {
        if (eventSystem != null)
        {
            // At 320 dpi, 0.5 * 320 / 2.54 ≈ 62.99, which truncates to 62 pixels; a dpi of 0 gives
            // a threshold of 0.
            eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }
    }
}
