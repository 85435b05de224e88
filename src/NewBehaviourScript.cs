/*
 * Drags this object with the pointer. It keeps the object's depth and the offset where it was
 * grabbed, so the object does not jump to the cursor.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        float screenPosX = Input.mousePosition.x;
        float screenPosY = Input.mousePosition.y;

        // The offset is the object's position minus the pointer's world point at the object's
        // depth. Adding it back during the drag keeps the grab point under the pointer.
        offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(screenPosX, screenPosY, screenPoint.z));
    }

    void OnMouseDrag()
    {

        float screenPosX = Input.mousePosition.x;
        float screenPosY = Input.mousePosition.y;
        Debug.Log(screenPosX.ToString() + " - " + screenPosY.ToString());

        Vector3 curScreenPoint = new Vector3(screenPosX, screenPosY, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
    }


}
