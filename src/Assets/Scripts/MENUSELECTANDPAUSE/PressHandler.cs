/*
 * Raises OnPress as soon as a pointer goes down on this object, without waiting for release as a
 * click would.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class PressHandler : MonoBehaviour, IPointerDownHandler
{
	public ButtonPressEvent OnPress = new ButtonPressEvent();

	public void OnPointerDown(PointerEventData eventData)
	{
		OnPress.Invoke();
	}

	[System.Serializable]
	public class ButtonPressEvent : UnityEvent { }
}
