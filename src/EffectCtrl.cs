using System;
using UnityEngine;

/// <summary>
/// A short-lived effect object. Left alone it removes itself after lifeTime seconds. Set flying
/// with SetAddGoldEffect, it moves to a target (e.g. coins to the gold counter), calls arrive, and
/// removes itself there when asked.
/// </summary>
public class EffectCtrl : MonoBehaviour
{
    public float lifeTime = 2f;
    public float speed = 800f;
    /// <summary>
    /// Called once on reaching the target.
    /// </summary>
    public Action arrive;

    private Transform target;
    private bool isMove;
    private bool isDestroy = true;
    private float delay;

    /// <summary>
    /// isMove starts the flight to target after delay seconds; isDestroy removes the effect on
    /// arrival.
    /// </summary>
    public void SetAddGoldEffect(bool isMove, Transform target, bool isDestroy, int delay)
    {
        this.isMove = isMove;
        this.target = target;
        this.isDestroy = isDestroy;
        this.delay = delay;
    }

    void Update()
    {
        if (!isMove || target == null)
        {
            // An effect kept at its target stays.
            if (!isDestroy)
            {
                return;
            }
            lifeTime -= Time.deltaTime;
            if (lifeTime <= 0f)
            {
                Destroy(gameObject);
            }
            return;
        }
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
            return;
        }
        transform.position = Vector3.MoveTowards(transform.position, target.position, Time.deltaTime * speed);
        if (transform.position == target.position)
        {
            isMove = false;
            if (arrive != null)
            {
                arrive();
                arrive = null;
            }
            if (isDestroy)
            {
                Destroy(gameObject);
            }
        }
    }
}
