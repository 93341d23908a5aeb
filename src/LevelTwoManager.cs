/*
 * Runs one motorcycle level: it binds the tagged motorcycle, its rider and its animation object to
 * the AccordController on inputMangerInstance, and points the main camera's SmoothFollow at the
 * rider. Each frame, Update fills any unassigned references by tag or type search, then polls the
 * Fall component. While more than one life is left, a crash takes a life and schedules Reset 3.6
 * seconds later; on the last life it shows the crash panel instead. Reset replaces the bike at the
 * last checkpoint or the begin position, counts the crash in PlayerPrefs, reruns the camera and
 * component setup, and calls ResetTriggers. ResetTriggers picks level-specific obstacle
 * restorations and a progress-icon x offset from the level number, which is read from the x
 * position of the object tagged "currentLevel".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelTwoManager : MonoBehaviour {

	/// <summary>
	/// Reset uses this as the spawn point only when currentCheckpointindex is -1. If it is left
	/// unassigned in the Inspector, Update fills it from the transform of the object tagged "TMZ",
	/// so the scene needs such an object.
	/// </summary>
	public Transform beginPosition;								// Default Respawning position outlaid in the scene.
	/// <summary>
	/// ComponentSetup overwrites any Inspector value with the fourth child of the motorcycle's
	/// child(1).child(0) node. Its CharacterController then receives the Animator on the same
	/// object and the AccordController, so both components must be present on it.
	/// </summary>
	public GameObject bikerObjectAnim;							// Passenger Animation Object Instance.
	/// <summary>
	/// Reset indexes this with currentCheckpointindex whenever the index is not -1. The array
	/// therefore needs an entry for every checkpoint index the level can reach, or the respawn
	/// throws before the new bike exists.
	/// </summary>
	public Transform[] checkpoints;								// Checkpoint Array.
    /// <summary>
    /// CameraSetup reassigns this to Camera.main every time it runs, so an Inspector value only
    /// lasts until Start.
    /// </summary>
    public Camera attachedCamera;								// Attached Camera instance in the scene.
	/// <summary>
	/// ComponentSetup fills this with the object tagged "Motorcycle". Reset destroys it immediately
	/// before spawning the replacement.
	/// </summary>
	public GameObject currentObjectInstance;					// Current Motorcycle instance.
	/// <summary>
	/// This is the motorcycle's child(1).child(0).child(2). Reset destroys it together with the
	/// bike, and its second child becomes the camera's follow target.
	/// </summary>
	public GameObject currentbikerObject;						// Current Passenger instance.
	/// <summary>
	/// Reset spawns this prefab. ComponentSetup then looks for the bike by the "Motorcycle" tag and
	/// walks a fixed child path, so the spawned hierarchy must carry that tag and that layout.
	/// </summary>
	public GameObject resetGameObjectInstance;					// Reset Game Object instance reference to be instantiated based on checkpoints Or Default Position in the scene.
	/// <summary>
	/// The TriggerProperties component on this object supplies the mines, triggerObjects,
	/// triggerPositions and triggerColliders lists that Reset and ResetTriggers restore. Update
	/// fills it from the "TriggerProperties" tag when it is unassigned.
	/// </summary>
	public GameObject TriggerProperties;
	/// <summary>
	/// -1 means no checkpoint has been reached and respawns happen at beginPosition. ResetTriggers
	/// sets icon positions only for 0 and 1. Any higher index still picks a spawn point from
	/// checkpoints but leaves the icon where Reset or earlier calls put it.
	/// </summary>
	public int currentCheckpointindex = -1;						// Current Checkpoint Index.
	/// <summary>
	/// This object must hold an AccordController. ComponentSetup hands that controller each new
	/// bike and passes it on to the rider's CharacterController.
	/// </summary>
	public GameObject inputMangerInstance;						// Object Manager Class instance.
	/// <summary>
	/// ResetTriggers compares this with whole numbers using exact float equality, so the marker's x
	/// must sit exactly on the level number. A value of 0 counts as not yet read, so Update keeps
	/// searching each frame while it stays 0.
	/// </summary>
	public float currentlevel;									// Current Level read from the tagged level marker's position.
	/// <summary>
	/// CrashedPannelEnabled activates this when a crash happens on the last life.
	/// </summary>
	public GameObject PannelBG;									// Pannels Instance reference from the Scene.
	/// <summary>
	/// Update hides this every frame once GoButtonScript.CanvasTask is true.
	/// </summary>
	public GameObject TaskCanvash;								// Task Canvash Instance reference.

	/// <summary>
	/// ResetTriggers sets this icon's anchoredPosition x per level and checkpoint. Reset moves it
	/// to a fixed start x when respawning at beginPosition. The y stays 19.3 in every case.
	/// </summary>
	public GameObject bikerUIImg;								// Passenger Icon Refernce in UI.

	// UI Object Management:

	public TimerScript _tmis;									// Timer Manager Instance.
	/// <summary>
	/// Update reads and decrements lives on each handled crash. It writes the new count into the
	/// Text component on the same GameObject, so that object must carry a Text.
	/// </summary>
	public LifeScript _lmins;									// Lives Manager Instance.
	/// <summary>
	/// Update polls crashed every frame. It clears the flag after taking a life, so the same crash
	/// is counted only once.
	/// </summary>
	public Fall _fallScript;									// Fall & Crash Manager Instance.
	/// <summary>
	/// If diabledPannel is empty, Update fills it from this object's first three children, so the
	/// canvas needs at least three children.
	/// </summary>
	public GameObject CanvasReference;							// Game Panel Instance.
	/// <summary>
	/// The array is sized 3 to match the loop in Update that fills indices 0 to 2. Index 2 is also
	/// the root of the child path used to find bikerUIImg.
	/// </summary>
	public GameObject[] diabledPannel = new GameObject[3];		// Reverse Pannels disabled for other Manager Panels.

	/// <summary>
	/// Update reads the finished flag before counting a crash, so no life is lost after the finish
	/// is reached.
	/// </summary>
	public FinishScript _finishIns;

	/// <summary>
	/// ComponentSetup must run before CameraSetup, because the camera target and rigidbody are read
	/// from currentbikerObject and currentObjectInstance, which ComponentSetup assigns.
	/// </summary>
	void Start () {

		ComponentSetup ();
		CameraSetup ();

	}

	/// <summary>
	/// Each frame this first hides the task canvas, then does its lookups, then handles a crash.
	/// Every lookup is guarded by a null or zero check, so once a reference is found no more
	/// searching happens for it. A reference still missing is searched for again on the next frame.
	/// </summary>
	void Update () {

		// CanvasTask is read through the type name, so it is a static member shared across
		// instances.
		if (GoButtonScript.CanvasTask) {

			TaskCanvash.SetActive (false);
		}

		// The FinishScript found here is read further down in this same frame when a crash is
		// handled.
		if (_finishIns == null) {
			
			_finishIns = FindObjectOfType<FinishScript>();
		}


		if (TriggerProperties == null) {

			TriggerProperties = GameObject.FindGameObjectWithTag ("TriggerProperties");

		}
		// Zero stands for "unread". A marker placed at x 0 would make this search repeat on every
		// frame.
		if (currentlevel == 0) {
			
			// The scene needs an object tagged "currentLevel". The x coordinate of its position is
			// taken as the level number that ResetTriggers matches on.
			currentlevel = GameObject.FindGameObjectWithTag ("currentLevel").transform.position.x;
		}
		if (beginPosition == null) {
			
			// The scene needs an object tagged "TMZ" for this lookup to succeed.
			beginPosition = GameObject.FindGameObjectWithTag ("TMZ").GetComponent<Transform> ();

		}
		if (CanvasReference == null) {

			CanvasReference = GameObject.FindGameObjectWithTag ("Canvas");

		}
		// Only slot 0 is checked. When it is empty, all three slots are refilled from the first
		// three children of CanvasReference, in order.
		if (diabledPannel [0] == null) {

			// The upper bound 2 is inclusive and matches the array size of 3.
			for (int i = 0; i <= 2; i++) {

				diabledPannel [i] = CanvasReference.transform.GetChild (i).gameObject;
			}
		}
		if (bikerUIImg == null) {

				// This walks a fixed path below the third panel: child 1, then child 0, then child
				// 1. A canvas whose hierarchy differs from that path makes GetChild throw here.
				bikerUIImg = diabledPannel [2].transform.GetChild (1).GetChild (0).GetChild (1).gameObject;

		}
		if (bikerUIImg == null) {

			// As a further step, the icon is looked up by the "UIMG" tag while the field is still
			// unassigned.
			bikerUIImg = GameObject.FindGameObjectWithTag ("UIMG");
		}
		if (_tmis == null) {
			
			_tmis = FindObjectOfType<TimerScript> ();

		}
		if (_lmins == null) {
			
			_lmins = FindObjectOfType<LifeScript> ();

		}
		if (_fallScript == null) {
			
			// Because of the else-if, a crash is first checked on the frame after the Fall
			// component is found, never on the same frame.
			_fallScript = FindObjectOfType<Fall> ();

		} 
		else if (_fallScript.crashed && !_finishIns.finished) {

			// For example, with lives at 3 a crash leaves 2, shows "2", clears crashed and
			// schedules Reset. A crash at 2 leaves 1. The next crash at 1 takes the other branch.
			// At 0 or below, neither branch runs.
			if (_lmins.lives > 1) {

                _lmins.lives = _lmins.lives - 1;
				// The life counter text lives on the LifeScript's own GameObject and is rewritten
				// from the new count.
				_lmins.gameObject.GetComponent<Text> ().text = _lmins.lives.ToString ();
				// Clearing the flag here stops the next frame from taking a second life for the
				// same crash.
				_fallScript.crashed = false;
				// Invoke calls the method by its string name, so renaming Reset without updating
				// this string stops the respawn. The 3.6 second delay leaves the crashed bike in
				// the scene until then.
				Invoke ("Reset", 3.6f);

			} 
			else if (_lmins.lives == 1) {

                // crashed is not cleared on this branch, so this call repeats every frame while
                // the flag stays true and lives equal 1.
                CrashedPannelEnabled();

			}
		}
			
	}

	/// <summary>
	/// This is the respawn sequence. It removes the current bike and rider, spawns a fresh bike at
	/// the last checkpoint or the begin position, bumps the saved crash count, rebinds controller
	/// and camera, and restores level obstacles. It is called by name from Update through Invoke.
	/// </summary>
	public void Reset(){

		// DestroyImmediate removes the old bike at once rather than at the end of the frame. That
		// way the "Motorcycle" tag search in ComponentSetup, run later in this method, cannot
		// return the old instance.
		DestroyImmediate (currentObjectInstance);
		DestroyImmediate (currentbikerObject);

		if (currentCheckpointindex != -1) {

			// The bike spawns at the stored checkpoint transform's position. It uses the same
			// fixed Euler rotation as the begin-position branch below.
			Instantiate (resetGameObjectInstance, checkpoints [currentCheckpointindex].position, Quaternion.Euler (0, 2.291f, 0));
			// ResetAccordController is called by its string name 2.5 seconds after the respawn.
			Invoke ("ResetAccordController", 2.5f);
			// PlayerPrefs.GetInt returns 0 for a missing key, so the first crash ever stores 1.
			// Each later reset adds one to the persisted total.
			PlayerPrefs.SetInt ("crashcount", PlayerPrefs.GetInt ("crashcount") + 1);

		} 
		else if (currentCheckpointindex == -1) {

			Instantiate (resetGameObjectInstance, beginPosition.position, Quaternion.Euler (0, 2.291f, 0));
			PlayerPrefs.SetInt ("crashcount", PlayerPrefs.GetInt ("crashcount") + 1);
            // Only the begin-position branch restores mines here. It turns each mine's renderer
            // and box collider back on and reactivates the object. Checkpoint respawns leave mines
            // to the per-level rules in ResetTriggers.
            foreach (Collider mine in this.TriggerProperties.GetComponent<TriggerProperties>().mines)
            {

                mine.gameObject.GetComponent<MeshRenderer>().enabled = true;
                mine.gameObject.GetComponent<BoxCollider>().enabled = true;
                mine.gameObject.SetActive(true);

            }
            // Respawning at the start puts the progress icon back at a fixed x. The Vector3 is
            // converted to the Vector2 anchoredPosition, so its z is dropped.
            bikerUIImg.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-278, 19.3f);
            Invoke ("ResetAccordController", 2.5f);

		}
		// Setup must follow Instantiate. It binds the new bike's hierarchy to the controller, and
		// CameraSetup then points the camera at that bike.
		ComponentSetup ();
		CameraSetup ();
        // ResetTriggers runs last. It reads currentCheckpointindex to choose both the icon
        // position and which obstacles to restore.
        ResetTriggers();
    }

	/// <summary>
	/// This finds the active bike by the "Motorcycle" tag. It takes the rider (child 2) and the
	/// animation object (child 3) from below the bike's child(1).child(0), then hands the bike to
	/// the AccordController and runs its wheel assignment before RecallStart. The scene must
	/// contain a tagged motorcycle with at least that many children on that path, or the lookups
	/// throw.
	/// </summary>
	public void ComponentSetup(){

		currentObjectInstance = GameObject.FindGameObjectWithTag ("Motorcycle");
		currentbikerObject = currentObjectInstance.transform.GetChild (1).GetChild (0).GetChild (2).gameObject;
		bikerObjectAnim = currentObjectInstance.transform.GetChild (1).GetChild (0).GetChild (3).gameObject;
		// The controller gets its bike reference before AssignWheelParameters and RecallStart run,
		// so those calls work on the newly found bike.
		inputMangerInstance.GetComponent<AccordController> ().bikeObject = currentObjectInstance;
		inputMangerInstance.GetComponent<AccordController> ().AssignWheelParameters ();
		inputMangerInstance.GetComponent<AccordController> ().RecallStart ();
		// The CharacterController used here exposes animatorComp and _controllerInstance fields,
		// so it is a project type rather than Unity's built-in one. It receives the Animator from
		// its own GameObject.
		bikerObjectAnim.GetComponent<CharacterController> ().animatorComp = bikerObjectAnim.GetComponent<Animator> ();
		// The rider animation and the bike now share the same AccordController instance.
		bikerObjectAnim.GetComponent<CharacterController> ()._controllerInstance = inputMangerInstance.GetComponent<AccordController> ();
	}

	/// <summary>
	/// The main camera's SmoothFollow is aimed at the rider's second child. Its rigid field gets
	/// the Rigidbody on the bike's child(1).child(0), the node that also parents the rider. The
	/// camera needs the MainCamera tag and a SmoothFollow component.
	/// </summary>
	public void CameraSetup(){


		attachedCamera = Camera.main;
		// currentbikerObject must already be set by ComponentSetup, or this line reads a destroyed
		// or missing rider.
		attachedCamera.GetComponent<SmoothFollow>().target = currentbikerObject.transform.GetChild(1);
		attachedCamera.GetComponent<SmoothFollow>().rigid = currentObjectInstance.transform.GetChild (1).GetChild (0).GetComponent<Rigidbody>();

	}

    /// <summary>
    /// This is chosen by exact matches on currentlevel; each level's block is an independent if,
    /// and levels not listed change nothing. In every listed level, checkpoint 0 or 1 sets the
    /// icon's x. Most obstacle restores run only when currentCheckpointindex is at least 0, so a
    /// begin-position respawn gets only the mines from Reset. Levels 9 to 13 only move the icon.
    /// </summary>
    public void ResetTriggers()
    {

        // At level 1 only the icon moves. Checkpoint -1 leaves it at the start x that Reset set.
        if (currentlevel == 1)
        {


            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-155.044f, 19.3f);
            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(27.8f, 19.3f);
            }
        }
        // At level 3 only the icon moves.
        if (currentlevel == 3)
        {
            

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-143.55f, 19.3f);
            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(38, 19.3f);
            }
        }

        // At level 6 the mines are restored whatever the checkpoint is, including -1, where Reset
        // has already restored them once.
        if (currentlevel == 6)
        {


            if (currentCheckpointindex == 0)
            {
                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-49.4124f, 19.3f);
            }
            else if (currentCheckpointindex == 1)
            {
                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(115.448f, 19.3f);
            }
            foreach (Collider mine in this.TriggerProperties.GetComponent<TriggerProperties>().mines)
            {

                mine.gameObject.SetActive(true);
                mine.gameObject.GetComponent<MeshRenderer>().enabled = true;
                mine.gameObject.GetComponent<BoxCollider>().enabled = true;
            }
        }
        if (currentlevel == 5)
        {


            if (currentCheckpointindex == 0)
            {
                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-161.87f, 19.3f);
            }
            else if (currentCheckpointindex == 1)
            {
                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(75f, 19.3f);
            }
            // Worked case: at level 5, checkpoint 1 puts the icon at x 75. This block then moves
            // triggerObjects[0] back to triggerPositions[0] and turns every mine back on. At
            // checkpoint -1 the block is skipped.
            if (currentCheckpointindex >= 0)
            {

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                foreach (Collider mine in this.TriggerProperties.GetComponent<TriggerProperties>().mines)
                {

                    mine.gameObject.GetComponent<MeshRenderer>().enabled = true;
                    mine.gameObject.GetComponent<BoxCollider>().enabled = true;
                    mine.gameObject.SetActive(true);

                }

            }

        }
        if (currentlevel == 8)
        {


            if (currentCheckpointindex == 0)
            {
                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-55.44f, 19.3f);
            }
            else if (currentCheckpointindex == 1)
            {
                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(76.58f, 19.3f);
            }
            if (currentCheckpointindex >= 0)
            {

                // index pairs each trigger object with the saved transform at the same position in
                // the list. triggerPositions must be at least as long as triggerObjects.
                int index = 0;
                var triggerObjects = this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects;
                var originals = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions;
                foreach (GameObject triggerObject in triggerObjects)
                {
                    
                    // Gravity is turned off before the object is moved and rotated back to its
                    // saved pose. Rigidbody velocity is not touched here.
                    triggerObject.GetComponent<Rigidbody>().useGravity = false;
                    triggerObject.transform.position = originals[index].position;
                    triggerObject.transform.rotation = originals[index].rotation;
                    index++;
                }
            }

        }

        if (currentlevel == 4)
        {


            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-68.01f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(74, 19.3f);

            }
            // The bound is -1 rather than 0, so at level 4 this restore also runs on a
            // begin-position respawn, unlike most levels.
            if (currentCheckpointindex >= -1)
            {

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerColliders[0].gameObject.SetActive(true);


                // FreezeAll is applied first and two bits are then cleared. Net result: only X
                // position and X rotation are free, and every other axis stays locked.
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX; 
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].rotation;
                // Object 2 gets its pose back and loses gravity, but its constraints are left as
                // they were.
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().useGravity = false;

                // Trigger colliders 0 to 3 are reactivated alongside the objects they accompany in
                // this list, so both arrays need at least the indices used here.
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerColliders[1].gameObject.SetActive (true);

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].position;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerColliders[2].gameObject.SetActive(true);

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[4].position;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerColliders[3].gameObject.SetActive(true);

                foreach (Collider mine in this.TriggerProperties.GetComponent<TriggerProperties>().mines)
                {

                    mine.gameObject.GetComponent<MeshRenderer>().enabled = true;
                    mine.gameObject.GetComponent<BoxCollider>().enabled = true;
                    mine.gameObject.SetActive(true);

                }

            }
        }
        // At level 2 past a checkpoint, triggerObjects[0] and triggerColliders[0] are restored and
        // the mines are re-enabled.
        if (currentlevel == 2)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-91.68f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(97.8f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerColliders[0].gameObject.SetActive(true);
                foreach (Collider mine in this.TriggerProperties.GetComponent<TriggerProperties>().mines)
                {

                    mine.gameObject.GetComponent<MeshRenderer>().enabled = true;
                    mine.gameObject.GetComponent<BoxCollider>().enabled = true;
                    mine.gameObject.SetActive(true);

                }
            }
        }

        if (currentlevel == 7)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-45.94f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(81.6f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {

                // Mines are reactivated before their renderer and collider are re-enabled. The end
                // state is the same as in the other levels' loops.
                foreach (Collider mine in this.TriggerProperties.GetComponent<TriggerProperties>().mines)
                {

                    mine.gameObject.SetActive(true);
                    mine.gameObject.GetComponent<MeshRenderer>().enabled = true;
                    mine.gameObject.GetComponent<BoxCollider>().enabled = true;

                }
                // Only positions are restored for these four objects. Their rotations and physics
                // state are left as they were.
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].position;
                // Re-enables every trigger collider's object.
                foreach (Collider trigger in this.TriggerProperties.GetComponent<TriggerProperties>().triggerColliders)
                {

                    trigger.gameObject.SetActive(true);
                    

                }

            }
        }
        // At level 14 past a checkpoint, only the first trigger object and first trigger collider
        // are restored.
        if (currentlevel == 14)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-40.7461f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(56.86f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {
                
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerColliders[0].gameObject.SetActive(true);
            }

        }

        // At level 15, objects 1, 2 and 11 end with only X rotation free. Objects 3, 4, 5, 8, 9
        // and 10 lose gravity and end with X/Y position and X/Y rotation free, Z still locked.
        // Indices 0, 6 and 7 are untouched. Both lists need at least 12 entries.
        if (currentlevel == 15)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-87.55682f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(99.73f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {
                // Each object's constraints are first set to FreezeAll, then its pose is restored,
                // then the listed axes are unlocked. The final mask depends only on the bits
                // cleared after FreezeAll.
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                // Objects 3, 4, 5, 8, 9 and 10 below follow one pattern: gravity off, FreezeAll,
                // saved position and rotation, then X/Y position and X/Y rotation unlocked.
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[4].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[4].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[5].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[5].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationY;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[8].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[8].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[8].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationY;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[9].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[9].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[9].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationY;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[10].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[10].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[10].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationY;

                // Object 11 keeps gravity as it was and ends with only X rotation free, like
                // objects 1 and 2.
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[11].GetComponent<Rigidbody>().constraints =  RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[11].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[11].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[11].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[11].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[11].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;



            }
        }
        // At level 16, objects 0 and 1 end with only X rotation free. Object 2 gets its pose back
        // with its constraints and gravity unchanged.
        if (currentlevel == 16)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-37.5183f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(76.821f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].rotation;
            }
        }

        // At level 17, three objects lose gravity and get their saved pose back. Their constraints
        // are left untouched.
        if (currentlevel == 17)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-34.57933f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(69.58102f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].rotation;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].rotation;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].rotation;
            }
        }
        // At level 18, four objects are each reset to their saved pose and end with only X
        // rotation free.
        if (currentlevel == 18)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-19.65626f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(178.124f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;

            }
        }
        // At level 19, six objects get their saved position and rotation back. No rigidbody
        // settings change.
        if (currentlevel == 19)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(19.65626f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(139.2512f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].rotation;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].rotation;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].rotation;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].rotation;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[4].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[4].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[4].rotation;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[5].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[5].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[5].rotation;

            }
        }
        // At level 20, object 0 gets its position only. Objects 1 to 3 lose gravity, get their
        // saved pose back, and end with X rotation and Y position free.
        if (currentlevel == 20)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-165.1542f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(43.68f, 19.3f);

            }
            if (currentCheckpointindex >= 0)
            {
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[0].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[0].position;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[1].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[1].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[2].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[2].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;

                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().useGravity = false;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.position = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].position;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].transform.rotation = this.TriggerProperties.GetComponent<TriggerProperties>().triggerPositions[3].rotation;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezeRotationX;
                this.TriggerProperties.GetComponent<TriggerProperties>().triggerObjects[3].GetComponent<Rigidbody>().constraints &= ~RigidbodyConstraints.FreezePositionY;

            }
        }
        // At level 10 only the icon moves. The same holds for levels 9, 12, 11 and 13 below.
        if (currentlevel == 10)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-95f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(41.45044f, 19.3f);

            }
        }
        if (currentlevel == 9)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-126.2289f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(20.44418f, 19.3f);

            }
        }
        if (currentlevel == 12)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-52.31f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(34.22f, 19.3f);

            }
        }

        if (currentlevel == 11)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-142.2826f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(19.21f, 19.3f);

            }
        }
        if (currentlevel == 13)
        {

            if (currentCheckpointindex == 0)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(-95.52f, 19.3f);

            }
            else if (currentCheckpointindex == 1)
            {

                bikerUIImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(21.78f, 19.3f);

            }
        }

    }

	/// <summary>
	/// Reset calls this by its string name through Invoke, so the name must stay in step with those
	/// calls.
	/// </summary>
	public void ResetAccordController(){
	}

    /// <summary>
    /// Shows the crash panel and, if an object tagged "CPAN" exists, sets its Animator bool
    /// "cpEnabled". Update calls this every frame while the last-life crash persists. Setting the
    /// same active state and bool again leaves them unchanged.
    /// </summary>
    public void CrashedPannelEnabled()
    {

        PannelBG.SetActive(true);
        // The tag search runs twice, once for the null check and once for the call. A missing
        // "CPAN" object only skips the animation, not the panel.
        if (GameObject.FindGameObjectWithTag("CPAN") != null)
            GameObject.FindGameObjectWithTag("CPAN").GetComponent<Animator>().SetBool("cpEnabled", true);

    }
    
}
