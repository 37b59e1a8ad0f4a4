/*
 * Routes presses on four assigned buttons to one handler that calls GuiderManager's TimeOut, so
 * any of the four triggers the same action.
 */
using UnityEngine;

public class ClickTimeOut : MonoBehaviour {
    public UIButton bt1;
    public UIButton bt2;
    public UIButton bt3;
    public UIButton bt4;
    void Awake()
    {
        bt1.SetValueChangedDelegate(OnButtonSetTimeOut);
        bt2.SetValueChangedDelegate(OnButtonSetTimeOut);
        bt3.SetValueChangedDelegate(OnButtonSetTimeOut);
        bt4.SetValueChangedDelegate(OnButtonSetTimeOut);
    }

    public void OnButtonSetTimeOut(IUIObject obj)
    {
        GuiderManager.Instance.TimeOut();
    }
}
