/*
 * Once a "Truck"-tagged collider enters this trigger, its distance is checked every frame; within
 * 8 units a timer eases upward and fills a UI image, and passing 1 sets GameManager.LevelCleared
 * once. Going out of range or leaving the trigger resets progress.
 */
using UnityEngine;

public class LevelClearCondition : MonoBehaviour {

	bool startCalculatingDistance;
	GameObject player;
	float distance;
	float timer;
	public GameObject imageComplete;
	public GameObject handObject;
	/// <summary>
	/// Keeps the level-cleared flag from being set more than once.
	/// </summary>
	bool oneTime;

	// Use this for initialization
	void Start () {
		
		startCalculatingDistance = false;
		timer = 0;
		handObject.SetActive (false);
		oneTime = true;
	}

	// Update is called once per frame
	void Update () {

		if (startCalculatingDistance) {

			if (timer > 1f && oneTime) {
				GameManager.LevelCleared = true;
				oneTime = false;
			}

			distance = Vector3.Distance (transform.position, player.transform.position);

			if (distance < 8) {
				
				handObject.SetActive (true);
				// The target is 1.3, not 1, because Lerp only approaches its target, so aiming
				// past 1 lets the timer exceed the threshold.
				timer = Mathf.Lerp (timer, 1.3f, Time.smoothDeltaTime*0.8f);
				imageComplete.GetComponent<UnityEngine.UI.Image>().fillAmount = timer;

			} else {
				handObject.SetActive (false);
				timer = 0f;
				imageComplete.GetComponent<UnityEngine.UI.Image>().fillAmount = timer;
			}

		}

	}

	void OnTriggerEnter(Collider other) {
		Debug.Log (other.gameObject.name);
		
		if (other.gameObject.tag == "Truck") {
			
			player = other.gameObject;
			startCalculatingDistance = true;
		}

	}

	void OnTriggerExit(Collider other) {

		if (other.gameObject.tag == "Truck") {
			
			startCalculatingDistance = false;
			handObject.SetActive (false);
			timer = 0f;
			imageComplete.GetComponent<UnityEngine.UI.Image>().fillAmount = timer;

		}

	}

}
