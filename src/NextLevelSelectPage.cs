/*
 * A pointer press calls the level selector's NextPage, which starts the page animation and turns
 * the page after animDelay.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class NextLevelSelectPage : MonoBehaviour, IPointerDownHandler
{
    public LevelSelector levelSelectController;

    public void OnPointerDown(PointerEventData eventData)
    {
        this.levelSelectController.NextPage();
    }
}
