using UnityEngine;

public class locatePostion : MonoBehaviour {
    private Transform target; 
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {    
        
        
           // Looked up every frame. An object tagged "T1" must exist, or this throws.
           target = GameObject.FindGameObjectWithTag("T1").transform;
      
            transform.LookAt(target);
     
	}
}
