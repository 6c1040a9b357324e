using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// pressed is true between pointer down and up on this element; subclasses read it.
/// </summary>
public class Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    [HideInInspector]
    protected bool pressed = false;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        pressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressed = false;
    }

}
