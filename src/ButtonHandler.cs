/*
 * Activates the assigned panel when the event system selects this UI element; nothing here hides
 * it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

	public class ButtonHandler : MonoBehaviour, ISelectHandler
	{

        public GameObject panel;

        public void OnSelect(BaseEventData eventData)
        {
            panel.SetActive(true);
        }

    
	}
