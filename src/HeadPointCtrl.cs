using UnityEngine;

/// <summary>
/// The hero head on the copy map. BGCtrl sets targetPos one point at a time; the head walks there
/// and then becomes currentPos. With isImmediatelyArrive it jumps there in one frame.
/// </summary>
public class HeadPointCtrl : MonoBehaviour
{
    public Transform currentPos;
    public Transform targetPos;
    public bool isMoving;
    public bool isImmediatelyArrive;
    public float speed = 200f;

    public void SetStartPos(Transform pos)
    {
        currentPos = pos;
        targetPos = pos;
        isMoving = false;
        transform.position = pos.position;
    }

    void Update()
    {
        if (targetPos == null || targetPos == currentPos)
        {
            return;
        }
        if (isImmediatelyArrive)
        {
            transform.position = targetPos.position;
        }
        else
        {
            isMoving = true;
            // BGCtrl locks map switching while the head walks; it clears the flag on arrival.
            PlayerDataCtrl.Instance.levelHeadMove = true;
            transform.position = Vector3.MoveTowards(transform.position, targetPos.position, Time.deltaTime * speed);
        }
        if (transform.position == targetPos.position)
        {
            currentPos = targetPos;
            isMoving = false;
        }
    }
}
