/*
 * Slides this object along its local x axis each frame, scores touched objects named like pickUp,
 * and shows the score in the "points" text mesh that Start looks up.
 */
using UnityEngine;

public class move : MonoBehaviour {
	public int points;
	private TextMesh score;
	public GameObject pickUp;
	
	public int[ , , ] cubeArray = new int[3,3,3];
	
	// Use this for initialization
	void Start () { 
		score = (TextMesh) GameObject.Find("points").GetComponent(typeof(TextMesh));

	 	points = 0;
		for(int i = 0; i<3; i++)
			for(int j = 0; j<3; j++)
				for(int k = 0; k<3; k++)
			{
	 			cubeArray[i,j,k] = 8;
				Debug.Log(cubeArray[i,j,k]);
	 		}
		Debug.Log(cubeArray[0,0,0]);
	}
	
	// Update is called once per frame
	void Update () {
	 	transform.Translate(0.2f , 0 , 0 );
	 	score.text = points.ToString();
	}
	
	void OnTriggerEnter( Collider myTrigger ) {
	 	// The match is by name only, so any object with that name scores and is removed.
	 	if( myTrigger.gameObject.name == this.pickUp.gameObject.name) {
	 		points += 1 ;
	 		Destroy( myTrigger.gameObject );
	 	}
	}
}
