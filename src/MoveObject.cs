using UnityEngine;

public class MoveObject : MonoBehaviour
{
 private Vector3 screenPoint;
 private Vector3 offset;
 private TargetJoint2D joint;

 /// <summary>
 /// The offset keeps the grab point under the cursor while dragging. screenPoint is never set, so
 /// its z stays 0.
 /// </summary>
 void OnMouseDown(){
  joint = gameObject.GetComponent<TargetJoint2D>();
  offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); //takes the exact distance between mouse and object being dragged and keeps it that way
 }
 void OnMouseDrag(){
  Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
  Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
  Vector2 dragPosition = new Vector2(curPosition.x, curPosition.y);
  // The target joint pulls the body toward the cursor with physics rather than moving it directly.
  joint.target = dragPosition;
 }
}
