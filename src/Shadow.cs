/*
 * Keeps a shadow object three units above the ball every frame and holds its facing fixed to the
 * direction it had at start.
 */
using UnityEngine;

public class Shadow : MonoBehaviour 
{
    Transform myTrans;
    Vector3 origForward;
    Transform ballTrans;

    void Start()
    {
        myTrans = transform;

        origForward = myTrans.forward;

        ballTrans = GameObject.FindGameObjectWithTag("Ball").transform;
    }

    void Update()
    {
        LockRotation();
        LockPosition();
    }

    void LockRotation()
    {
        // Setting forward again each frame cancels any rotation applied since the last frame.
        myTrans.forward = origForward;
    }

    void LockPosition()
    {
        myTrans.position = ballTrans.position + new Vector3(0, 3, 0);
    }
}
