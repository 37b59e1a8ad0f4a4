/*
 * Shakes the view by sweeping the background object of gameRunTimeCtrl.backGroundCtrl between
 * anchor transforms, then snaps it back to camStart. ShowCameraMove picks a vertical sweep (down
 * then up) or a horizontal one (left then right) and how many times it repeats. Update advances
 * the active sweep each frame through the three Parts steps. A static instance is set in Start and
 * cleared in OnDestroy, and Lock and UnLock show or hide lockPlane.
 */
using UnityEngine;

public class CameraCtrl : MonoBehaviour
{
    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public GameObject camera;
    public Transform camStart;
    public Transform camUp;
    public Transform camDown;
    public Transform camLeft;
    public Transform camRight;
    public GameObject lockPlane;

    public int speed = 1000;

    private bool isUpAndDown = false;
    private bool isLeftAndRitht = false;

    /// <summary>
    /// Sweeps still to run after the current one, counted down each time the background reaches the
    /// up or right anchor.
    /// </summary>
    private int camMsg;//镜头的消息

    public static CameraCtrl instance = null;
    void Start()
    {
        instance = this;
    }

    /// <summary>
    /// If both flags are set, the vertical sweep runs first and the horizontal one waits.
    /// </summary>
    void Update()
    {
        if (isUpAndDown)
        {
            UpAndDown();
        }
        else if (isLeftAndRitht) 
        {
            LeftAndRight();
        }
    }

    void OnDestroy()
    {
        instance = null;
    }

    //镜头移动
    private enum Parts
    {
        part1,
        part2,
        part3,
    }

    private Parts curPart = Parts.part1;
    //镜头上下
    public void UpAndDown()
    {
        // A leg ends once the background is within 1 unit of its target, since MoveTowards moves
        // at most speed times the frame time per frame.
        if (curPart == Parts.part1)
        {
            gameRunTimeCtrl.backGroundCtrl.bg.transform.position = Vector3.MoveTowards(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camDown.position, Time.deltaTime * speed);
            if (Vector3.Distance(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camDown.position) < 1)
            {
                curPart = Parts.part2;
            }
        }
        else if (curPart == Parts.part2)
        {
            gameRunTimeCtrl.backGroundCtrl.bg.transform.position = Vector3.MoveTowards(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camUp.position, Time.deltaTime * speed);
            if (Vector3.Distance(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camUp.position) < 1)
            {
                // While sweeps remain, one is used up and the down leg starts again.
                if (camMsg == 0)
                {
                    curPart = Parts.part3;
                }
                else
                {
                    camMsg--;
                    curPart = Parts.part1;
                }
            }
        }
        else if (curPart == Parts.part3)
        {
            // Step part3 snaps to camStart in one frame and clears the flag, which ends the sweep.
            gameRunTimeCtrl.backGroundCtrl.bg.transform.position = camStart.position;
            curPart = Parts.part1;
            isUpAndDown = false;
        }
    }

    //镜头左右
    public void LeftAndRight() 
    {
        if (curPart == Parts.part1)
        {
            gameRunTimeCtrl.backGroundCtrl.bg.transform.position = Vector3.MoveTowards(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camLeft.position, Time.deltaTime * speed);
            if (Vector3.Distance(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camLeft.position) < 1)
            {
                curPart = Parts.part2;
            }
        }
        else if (curPart == Parts.part2)
        {
            gameRunTimeCtrl.backGroundCtrl.bg.transform.position = Vector3.MoveTowards(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camRight.position, Time.deltaTime * speed);
            if (Vector3.Distance(gameRunTimeCtrl.backGroundCtrl.bg.transform.position, camRight.position) < 1)
            {
                if (camMsg == 0)
                {
                    curPart = Parts.part3;
                }
                else
                {
                    camMsg--;
                    curPart = Parts.part1;
                }
            }
        }
        else if (curPart == Parts.part3)
        {
            gameRunTimeCtrl.backGroundCtrl.bg.transform.position = camStart.position;
            curPart = Parts.part1;
            isLeftAndRitht = false;
        }

    }

    public void ShowCameraMove(int state,int msg) 
    {
        // msg counts whole sweeps, so msg 3 leaves 2 extra and the background goes down and up
        // three times; msg 0 or 1 gives one sweep. A state other than 1 or 2 starts nothing.
        camMsg = Mathf.Max(msg - 1, 0);

        switch(state) 
        {
            case 1:
                isUpAndDown = true;
                break;
            case 2:
                isLeftAndRitht = true;
                break;
        }
    }


    public void ShowCameraMove(int state, int msg,int speed)
    {
        // Unlike the other overload, this one keeps the new speed for all later sweeps.
        this.speed = speed;
        camMsg = Mathf.Max(msg - 1, 0);

        switch (state)
        {
            case 1:
                isUpAndDown = true;
                break;
            case 2:
                isLeftAndRitht = true;
                break;
        }
    }

    public void Lock()
    {
        if (lockPlane.activeSelf == false)
        {
            lockPlane.SetActive(true);
        }
    }

    public void UnLock()
    {
        if (lockPlane.activeSelf == true)
        {
            lockPlane.SetActive(false);
        }
    }
}
