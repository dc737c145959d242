/*
 * A pointer press launches the level selector's chosen level, loading the scene GetNextLevelScene
 * returns for that id minus one.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlaySelectedLevel : MonoBehaviour, IPointerDownHandler
{
    public LevelSelector levelSelectController;

    public void OnPointerDown(PointerEventData eventData)
    {
        this.levelSelectController.LaunchSelectedLevel();
    }
}
