// Stand-in for the joystick asset's base class, which no registry serves: written from its callers
// (FixedJoystick and the rockets). It holds the stick's input, at most 1 long, and hands the
// pointer events to the subclass.
using UnityEngine;
using UnityEngine.EventSystems;

public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float handleLimit = 1f;
    public RectTransform background;
    public RectTransform handle;

    protected Vector2 inputVector = Vector2.zero;

    public float Horizontal => inputVector.x;
    public float Vertical => inputVector.y;

    public virtual void OnPointerDown(PointerEventData eventData) { }

    public virtual void OnDrag(PointerEventData eventData) { }

    public virtual void OnPointerUp(PointerEventData eventData) { }

    protected void ClampJoystick()
    {
        if (inputVector.magnitude > 1)
            inputVector = inputVector.normalized;
    }
}
