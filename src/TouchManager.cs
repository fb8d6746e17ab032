/*
 * Turns raw input into shared per-finger tracking data once per frame. On Android and iOS it reads
 * up to five entries of Input.touches; elsewhere the left mouse button acts as a single touch in
 * slot 0. Each frame Process runs a fixed sequence of steps over the static touches array. The
 * steps fill in position, smoothed speed, phase, click detection, movement delta, swipe direction
 * and last position, then copy slot 0 into myTouch. Other scripts read the static fields, so they
 * see whatever the most recent Process left behind.
 */
using UnityEngine;

public class TouchManager : MonoBehaviour {

	/// <summary>
	/// A copy of slot 0 taken at the end of each Process. Because MyTouch is a struct, changes to
	/// touches[0] only reach it on the next copy.
	/// </summary>
	public static MyTouch myTouch;
	/// <summary>
	/// Stays null until Start allocates it. Each frame zeroes the positions of slots at or above
	/// touchCount, but their other fields keep older values.
	/// </summary>
	public static MyTouch[] touches;
	/// <summary>
	/// The number of active touches this frame, capped at maxTouch. On desktop it is 1 while the
	/// left button is held or on its release frame, and 0 otherwise.
	/// </summary>
	public static int touchCount;
	/// <summary>
	/// The screen distance below which an ended touch counts as a click; Start raises it to 30.
	/// </summary>
	private float clickZone = 20;
	private int maxTouch = 5;

	public enum MyTouchPhase{NONE, BEGAN, ENDED, MOVED, CANCELED, STATIONARY};
	public enum SwipeDirection{NONE, UP, DOWN, LEFT, RIGHT};

	public struct MyTouch{
		//Define touch position
		public Vector3 touchPosition;
		public Vector3 deltaTouchPosition;		
		//Define touch type
		public float lastScreenVelocity;
		public float screenVelocity;
		//Define touch direction
		public SwipeDirection lastSwipeDirection;
		public SwipeDirection currentSwipeDirection;
		public MyTouchPhase touchPhase;
		//Define on Mouse Cliked
		public bool  clicked;
		public Vector3 clickedPosition;
		public int fingerID;
		//Define touch status
		public Vector3 startTouchPosition;
		public Vector3 endTouchPosition;
		public Vector3 lastTouchPosition;
	}

	// Use this for initialization
	void Start () {
	    clickZone = 30;
		touches = new MyTouch[maxTouch];
	}
	
	// Update is called once per frame
	void Update () {
		Process();
	}

	/// <summary>
	/// Order matters here. Positions must be set before DefineTouchPhase copies them into the start
	/// and last positions. Velocity is smoothed from the previous frame's delta, because
	/// DefineDeltaPosition runs after it. DefineLastPostion must run after the delta so that the
	/// next mouse delta covers exactly one frame of movement.
	/// </summary>
	void Process(){
		#region DefineTouchCount
		DefineTouchCount();
		#endregion

		#region DefineTouchFingerID
		DefineFingerID();
		#endregion

		#region DefineTouchPosition
		DefineTouchPosition();
		#endregion

		#region DefineSwipeVelocity
		DefineSwipeVelocity();
		#endregion

		#region DefineTouchPhase
		DefineTouchPhase();
		#endregion

		#region DefineClicked
		DefineClicked();
		#endregion

		#region DefineDeltaPosition
		DefineDeltaPosition();
		#endregion

		#region DefineSwipeDirection
		DefineSwipeDirection();
		#endregion

		#region DefineLastSwipeDirection
		DefineLastSwipeDirection();
		#endregion

		DefineLastPostion();

		DefineMyTouch();
	}

	//Define number of touch in frame
	void DefineTouchCount(){
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			touchCount = Mathf.Min(Input.touchCount, maxTouch);
		}else{
			// Counting the release frame lets the mouse path report an ENDED phase and a click.
			if(Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)){
				touchCount = 1;
			}else{
				touchCount = 0;
			}
		}
	}

	void DefineTouchPosition(){
		// All slots are cleared first so that stale positions do not stay in slots no longer
		// touched.
		for(int i = 0 ; i < maxTouch ; i++){
			touches[i].touchPosition = Vector3.zero;
		}
		if(touchCount>0){
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				for(int i = 0 ; i < touchCount ; i++){
						touches[i].touchPosition = Input.touches[i].position;
				}
			}else{
				touches[0].touchPosition = Input.mousePosition;
			}
		}
	}

	void DefineTouchPhase(){
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			for(int i = 0 ; i < maxTouch ; i ++){
				touches[i].touchPhase = MyTouchPhase.NONE;
			}
			for(int i = 0 ; i < touchCount ; i ++){
				switch(Input.touches[i].phase){
				case TouchPhase.Began:
					// A new touch resets its tracking state and starts both its start and last
					// positions at its current position.
					touches[i].lastTouchPosition = touches[i].touchPosition;
					touches[i].deltaTouchPosition = Vector3.zero;
					touches[i].lastSwipeDirection = SwipeDirection.NONE;
					touches[i].startTouchPosition = touches[i].touchPosition;
					touches[i].lastScreenVelocity = 0;
					touches[i].touchPhase = MyTouchPhase.BEGAN;
					break;
				case TouchPhase.Canceled:
					touches[i].endTouchPosition = Input.touches[i].position;
					touches[i].touchPhase = MyTouchPhase.CANCELED;
					break;
				case TouchPhase.Ended:
					touches[i].endTouchPosition = Input.touches[i].position;
					touches[i].touchPhase = MyTouchPhase.ENDED;
					break;
				case TouchPhase.Moved:
					touches[i].touchPhase = MyTouchPhase.MOVED;
					break;
				case TouchPhase.Stationary:
					touches[i].touchPhase = MyTouchPhase.STATIONARY;
					break;
				default:
					touches[i].touchPhase = MyTouchPhase.NONE;
					break;
				}
			}
		}else{
			if(Input.GetMouseButtonDown(0)){
				touches[0].lastTouchPosition = touches[0].touchPosition;
				touches[0].deltaTouchPosition = Vector3.zero;
				touches[0].lastSwipeDirection = SwipeDirection.NONE;
				touches[0].startTouchPosition = touches[0].touchPosition;
				touches[0].lastScreenVelocity = 0;
				touches[0].touchPhase = MyTouchPhase.BEGAN;
			}else{
				if(Input.GetMouseButton(0)){
					// This reads the delta from the previous frame, because DefineDeltaPosition
					// runs later in Process.
					if(touches[0].deltaTouchPosition != Vector3.zero){
						touches[0].touchPhase = MyTouchPhase.MOVED;
					}else{
						touches[0].touchPhase = MyTouchPhase.STATIONARY;
					}		
				}else{
					if(Input.GetMouseButtonUp(0)){
						touches[0].endTouchPosition = Input.mousePosition;
						touches[0].touchPhase = MyTouchPhase.ENDED;
					}else{
						touches[0].touchPhase = MyTouchPhase.NONE;
					}
				}
			}
		}
	}

	void DefineSwipeVelocity(){
		if(touchCount >0){
			for(int i = 0 ; i < touchCount ; i++){
				float deltaScreenVelocity = touches[i].deltaTouchPosition.magnitude/Time.deltaTime;
				// This is exponential smoothing with equal weight on the old value and the new
				// sample. For example, with a previous value of 0, a 10 pixel delta and a
				// deltaTime of 0.02, the instant speed is 500 and the stored speed is 250 pixels
				// per second.
				touches[i].lastScreenVelocity = touches[i].lastScreenVelocity*0.5f+deltaScreenVelocity*0.5f;
				touches[i].screenVelocity = touches[i].lastScreenVelocity;
			}
		}
	}

	void DefineDeltaPosition(){
		for(int i =0; i < touchCount ; i++){
			// Ended, cancelled and inactive touches keep their last delta.
			if(touches[i].touchPhase != MyTouchPhase.ENDED && touches[i].touchPhase != MyTouchPhase.CANCELED && touches[i].touchPhase != MyTouchPhase.NONE){
				if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
					touches[i].deltaTouchPosition =  new Vector3(Input.touches[i].deltaPosition.x, Input.touches[i].deltaPosition.y, 0);
				}else{
					// The mouse delta is the movement since DefineLastPostion stored the previous
					// frame's position.
					touches[i].deltaTouchPosition = touches[i].touchPosition - touches[i].lastTouchPosition;
				}
			}
		}
	}

	void DefineLastPostion() {
		for(int i =0; i < touchCount ; i++){
			touches[i].lastTouchPosition = touches[i].touchPosition;
		}
	}

	void DefineSwipeDirection(){
		for(int i =0; i < touchCount ; i ++){
			float x = touches[i].deltaTouchPosition.x;
			float y = touches[i].deltaTouchPosition.y;

			// The dominant axis decides the direction. For example, a delta of (5, -3) gives
			// RIGHT, while equal sizes such as (3, 3), or a zero delta, give NONE.
			if(x >0 && x > Mathf.Abs(y)){
				touches[i].currentSwipeDirection = SwipeDirection.RIGHT;
			}else if(x < 0 && Mathf.Abs(x) > Mathf.Abs(y)){
				touches[i].currentSwipeDirection = SwipeDirection.LEFT;
			}else if(y > 0 && y > Mathf.Abs(x)){
				touches[i].currentSwipeDirection = SwipeDirection.UP;
			}else if(y < 0 && Mathf.Abs(y) > Mathf.Abs(x)){
				touches[i].currentSwipeDirection = SwipeDirection.DOWN;
			}else{
				touches[i].currentSwipeDirection = SwipeDirection.NONE;
			}
		}
		// Slots without an active touch are reset to NONE.
		for(int i = touchCount ; i < maxTouch ; i++){
			touches[i].currentSwipeDirection = SwipeDirection.NONE;
		}
	}

	void DefineLastSwipeDirection(){
		for(int i =0 ; i< touchCount ; i ++){
			// Keeps the latest direction that was not NONE, so a pause in movement does not erase
			// it; a BEGAN phase resets it.
			if(touches[i].currentSwipeDirection != SwipeDirection.NONE){
				touches[i].lastSwipeDirection = touches[i].currentSwipeDirection;
			}
		}
	}

	void DefineClicked(){
		for(int i = 0; i < touchCount ; i ++){
			if(touches[i].touchPhase == MyTouchPhase.ENDED || touches[i].touchPhase == MyTouchPhase.CANCELED){
				// For example, a start at (100, 100) and an end at (110, 120) lie about 22.4
				// apart, which is under 30, so the touch counts as a click at (110, 120).
				if(Vector3.Distance(touches[i].startTouchPosition, touches[i].endTouchPosition) < clickZone){
					touches[i].clickedPosition = touches[i].endTouchPosition;
					touches[i].clicked = true;
				}else{
					touches[i].clickedPosition = Vector3.zero;
					touches[i].clicked = false;
				}
			}else{
				touches[i].clickedPosition = Vector3.zero;
				touches[i].clicked = false;
			}
		}
	}

	void DefineFingerID(){
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			for(int i = 0 ; i < touchCount ; i ++){
				touches[i].fingerID = Input.touches[i].fingerId;
			}
		}else{
			if(touchCount >0){
				// The mouse always uses slot 0, with ID 1 while it is counted and 0 otherwise.
				touches[0].fingerID = 1;
			}else{
				touches[0].fingerID = 0;
			}
		}
	}

	void DefineMyTouch(){
		myTouch = touches[0];
	}
}
