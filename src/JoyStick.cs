/*
 * The on-screen stick on joy_back. A pointer pressed and dragged on it gives a direction whose x
 * and y run from -1 to 1: the pointer's offset from the centre over radius, held within the
 * circle. The knob follows it, and releasing the pointer returns both values to 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class JoyStick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public Image stick;
    public float radius = 100f;

    private Vector2 input;

    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        input = (eventData.position - (Vector2)transform.position) / radius;
        if (input.magnitude > 1f)
        {
            input = input.normalized;
        }
        stick.transform.localPosition = input * radius;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
        stick.transform.localPosition = Vector3.zero;
    }

    public float GetHorizontalValue()
    {
        return input.x;
    }

    public float GetVerticalValue()
    {
        return input.y;
    }
}
