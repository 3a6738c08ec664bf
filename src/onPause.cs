using UnityEngine;

/// <summary>
/// Switches a pause overlay on each tap that hits this object: it spawns and parents a menu prefab,
/// or destroys it again.
/// </summary>
public class onPause : MonoBehaviour {
	
	  /*
  This script will load the items that should
  appear in the menu once the user has paused 
  the game. These items are those that are loaded 
  in the creation of the object, off in the correct position.
  */
    public bool paused; //The variable to check if the user has paused or resumed the game
    public Texture resumeTexture; //This will be apllied with the prefab onPausePrefab is used to the object
	public Texture pauseTexture; //This will be apllied when the prefab onPausePrefab is destroyed.
	
	//The prefab that creates all the items needed when the game is paused
	public GameObject thePrefab;
	public Vector3 position; //The position of the prefab
	public Quaternion rotation; //The rotation of the prefab
	public GameObject[] tempLocation; //Needed as temporary for the position and rotation of the prefab
	
	public AudioClip hintSound; //The sound produced when clicking on the cube
	
	public Ray ray; //Defines the touch line
	public RaycastHit hit; //Encapsulates the result of the raycast
	
	/*To indicate which screen is showing and which is hidden is the purpose */
	void Start() {
		paused = false;
	}
	
	/* Update is called once per frame */
	/* The prefab that loads the menu buttons before the user has paused the game,
	used as position and rotation */
	void Update () {
		//The prefab itself i.e the empty object
		position = GameObject.Find("onPausePrefab").transform.position;
		// Reads the pose of "onPausePrefab" every frame, so that object must exist before any tap.
		rotation = GameObject.Find("onPausePrefab").transform.rotation;
		
		///////////////////////////////////////////////////////
		//
		// Start loading items when tapped on this cube
		//
		///////////////////////////////////////////////////////
		//Enables the mouse input on the Android device
		if (Input.GetMouseButtonDown (0)) {	
			//Launched for each touch received
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Matches the hit by name, so another object that shares this name also toggles the
			// pause.
			if(Physics.Raycast(ray, out hit) && hit.transform.name == gameObject.transform.name){
				Debug.Log(paused);
				//Check if the pause has been ON at the start
				if (paused == true)
				{
					//Change the translucent texture
					GameObject.Find("pauseTex").renderer.material.SetTexture("_MainTex", pauseTexture);
					//Make the translucentCube disable
					GameObject.Find("translucentCube").renderer.enabled=false;
					GameObject.Find("translucentCube").collider.enabled = false;
					
					// The spawned copy is found by Unity's "(Clone)" suffix; with more than one
					// copy, Find returns only one of them.
					Destroy(GameObject.Find("onPausePrefab(Clone)"), 0);
					paused = false;
					//Play the sound
					AudioSource.PlayClipAtPoint(hintSound,transform.position);
				}//End of if paused 
				
				else
				{
					//Make the translucentCube enable
					GameObject.Find("translucentCube").renderer.enabled=true;
					GameObject.Find("translucentCube").collider.enabled = true;
					
					//Change the translucent texture
					GameObject.Find("pauseTex").renderer.material.SetTexture("_MainTex", resumeTexture);
		
					// The copy is placed at the pose of the template so it lines up with the menu.
					Instantiate(thePrefab, position,rotation);
					// Parenting it to the main camera makes the menu follow when the camera
					// orbits.
					GameObject.Find("onPausePrefab(Clone)").transform.parent = Camera.mainCamera.transform; //Will make this item as a child of main camera
					paused = true;
					//Play the sound
					AudioSource.PlayClipAtPoint(hintSound,transform.position);
					
				}
			}//End of physics raytracing
			
		}//End of mouse input
		
	}//End of update	
}
