/*
 * Drives the golf ball. The hit strength oscillates while the player holds the hit control,
 * HitTheBall applies it along the camera's aim, and Update watches for the ball slowing so it can
 * be eased to a stop. Before each shot the position and camera angles are saved. Falling onto
 * Ground costs a life and respawns the ball there after a delay, and Back does the same at the
 * cost of a stroke. State changes take effect only while the game is Playing, and they toggle the
 * hit button in the UI.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using Holoville.HOTween;


public class Ball : MonoBehaviour
{
	private enum Ballstate{Rolling, Still, Hiding}

    private CameraManager camManager; 
    private Vector3 lastPosition;
    private Vector3 lastCameraEulerAngles;
    private Transform myTrans;

    private float hitForce;
    /// <summary>
    /// Upper bound of hitForce and also the charge speed, since the charge reaches it in one
    /// second.
    /// </summary>
    private float maxForce = 20000;

    private float forceSumTime;
    private float rollingTime;

    private Ballstate currentState;

    public static bool addForcingNow;
    public static float hitForceRatio;

    public GameObject startEffect;
    public GameObject endEffect;

	void Awake()
    {
        camManager = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraManager>();
        myTrans = transform;
        EnterState(Ballstate.Still);
		print ("Ball Awake Function");
    }


    /// <summary>
    /// Outside the Playing state the call is ignored and currentState keeps its old value.
    /// </summary>
    void EnterState(Ballstate st)
    {
        if (GameManager.currentState == GameState.Playing)
        {
            print("Ball State: " + st);
            currentState = st;

            if (st == Ballstate.Rolling)
            {
                UIManager.SetHitBtn(false);
            }

            if (st == Ballstate.Still)
            {
                UIManager.SetHitBtn(true);
            }
        }	
    }
	
	void Update () 
	{
        if (GameManager.currentState == GameState.Playing)
        {
            ProcessHitForce();
            DetectStill();
        }
	}
	
    void DetectStill()
    {
        if (currentState == Ballstate.Rolling)
        {
            rollingTime += Time.deltaTime;
            // Example: once the ball has rolled for more than 1.5 s and slowed below 1.5 units per
            // second, its remaining velocity is tweened to zero over 1.4 s, and SetStateStill then
            // freezes it.
            if (rigidbody.velocity.magnitude < 1.5f && rollingTime > 1.5f && currentState!=Ballstate.Hiding)
            {
                HOTween.To(gameObject.rigidbody, 1.4f,
                    new TweenParms()
                    .Prop("velocity", Vector3.zero)
                    .Prop("angularVelocity", Vector3.zero)
                    .OnComplete(SetStateStill));
                    
                rollingTime = 0;
            }
        }
    }
   
    void SetStateStill()
    {
        EnterState(Ballstate.Still);
        // Kinematic so the resting ball cannot drift until the next hit switches physics back on.
        rigidbody.isKinematic = true;
		rollingTime = 0;
    }

    void ProcessHitForce()
    {
        if (addForcingNow)
        {
            forceSumTime += Time.deltaTime;
            // PingPong rises from 0 to maxForce in one second and falls back by two seconds, then
            // repeats. Example: after 0.25 s the force is 5000 and the ratio 0.25; after 1.5 s it
            // is back down to 10000, ratio 0.5.
            hitForce = Mathf.PingPong(forceSumTime * maxForce, maxForce);
            hitForceRatio = hitForce / maxForce;
        }
        else
        {
            // Releasing the charge resets the timer but keeps the last hitForce, which HitTheBall
            // then uses.
            forceSumTime = 0;
        }
    }
	
    public void HitTheBall()
    {
        // Saved before the shot so Back and a fall off the course can return the ball and camera
        // here.
        lastPosition = transform.position;
        lastCameraEulerAngles = camManager.EulerAngles;

        // Physics must be live again, since SetStateStill and HideBall leave the body kinematic.
        rigidbody.isKinematic = false;
        
        rigidbody.AddForce(camManager.AimDirection * hitForce);
        
		print (hitForce);

        EnterState(Ballstate.Rolling);

        DataManager.AddGross();
    }

    void OnTriggerEnter(Collider other)
    {

        if(other.CompareTag("Hole"))
        {
            AudioController.Play("Hole");

            GameManager.EnterGameState(GameState.Win);
            MenuManager.EnterMenuState(MenuState.GameWinMenu);
        }
         
        if (other.CompareTag("Ground"))
        {
           
            DataManager.ReduceLife();  
            
            Instantiate(endEffect, myTrans.position, Quaternion.identity);

            HideBall();
         
            // With lives left, the ball is respawned at the last shot position after 1.7 s;
            // otherwise the game ends.
            if(DataManager.Life <= 0)
            {
                GameManager.EnterGameState(GameState.Over);
                MenuManager.EnterMenuState(MenuState.GameOverMenu);
            }
            else
            {
                StartCoroutine("GotoLastAndWait", 1.7f);
            }
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if(other.collider.CompareTag("Wall"))
        {
            AudioController.Play("WallHit");
        }
    }

    public void Back()
    {
        // Only a resting ball that has moved since the last shot can go back, and this costs one
        // stroke, so Gross must be above zero.
        if(myTrans.position != lastPosition && DataManager.Gross >0 && currentState == Ballstate.Still)
        {
            Instantiate(endEffect, myTrans.position, Quaternion.identity);
            HideBall();
            DataManager.ReduceGross();
            StartCoroutine("GotoLastAndWait", 0.1f);       
        }
    }

    public IEnumerator GotoLastAndWait(float time)
    {
        yield return StartCoroutine("Wait", time);
        GotoLastFunc();
    }
    /// <summary>
    /// Reset zeroes velocity before the position is moved, so the ball reappears at rest at the
    /// saved spot. It is left in Rolling, so DetectStill later eases it to Still and enables the
    /// hit button again.
    /// </summary>
    public void GotoLastFunc()
    {
        ShowBall();
        Reset();
        myTrans.position = lastPosition;
        camManager.SetCameraEulerangles(lastCameraEulerAngles);
        Instantiate(startEffect, myTrans.position, Quaternion.identity);
    }

    IEnumerator Wait(float time)
    {
        yield return new WaitForSeconds(time);
        print("Wait 1 second.");
   
    }

    void HideBall()
    {
        MeshRenderer[] mr = GetComponentsInChildren<MeshRenderer>();

        foreach(MeshRenderer m in mr)
        {
            m.enabled = false;
        }
        
        rigidbody.isKinematic = true;

        EnterState(Ballstate.Hiding);
    }

    void ShowBall()
    {
        MeshRenderer[] mr = GetComponentsInChildren<MeshRenderer>();

        foreach (MeshRenderer m in mr)
        {
            m.enabled = true;
        }

        rigidbody.isKinematic = false;
        
        // Entering Rolling disables the hit button until DetectStill brings the ball to rest.
        EnterState(Ballstate.Rolling);
    }

    public void Reset()
    {
		print ("Ball Reset");
        rigidbody.velocity = Vector3.zero;
        rigidbody.angularVelocity = Vector3.zero;

        hitForce = 0;
        hitForceRatio = 0;

        ShowBall();
 
		// Stops pending waits and invokes so a queued respawn cannot move the ball after a reset.
		CancelInvoke();
		StopAllCoroutines();
    }
	
	public void GotoStartPoint()
	{
		rigidbody.isKinematic = false;
		
		Transform startPoint = GameObject.Find ("StartPoint").transform;
		myTrans.transform.position = startPoint.position;

		EnterState(Ballstate.Rolling);

        // Killing all tweens drops any pending stop tween, whose OnComplete would otherwise freeze
        // the ball after it is moved.
        HOTween.Kill();
	}

}
