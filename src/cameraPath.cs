/*
 * Moves a camera toward one of two checkpoints, depending on where the opponent car is on x
 * relative to a look-at object, with random jitter in each step. Start reads the bot that
 * mainGameLoop spawned, and getAIbot later sets beginTracking so that Update starts following it.
 */
using UnityEngine;

public class cameraPath : MonoBehaviour {

	public Transform targetObject;
	public float stepPerSec;
	public Transform lookAtObj;
	//first element, second element
	public Transform[] checkpoints;
	public Transform opponentCar;

	Vector3 targetPosition;
	Vector3 targetPositionNrm;

	public float moveSpeed;

	public float shakeStartAt, shakeEndAt;


	float randomizePosX, randomizePosY, randomizePosZ;

	GameObject aiBot;
	public bool beginTracking;

	void Start () {
		aiBot = mainGameLoop.aiBotTemp.gameObject;

		randomizePosX = Random.Range(shakeStartAt,shakeEndAt);
		randomizePosY = Random.Range(shakeStartAt,shakeEndAt);
		randomizePosZ = Random.Range(shakeStartAt,shakeEndAt);

		targetPosition = checkpoints[0].position - transform.position;
		targetPosition = targetPosition.normalized;

		// Update moves nothing until getAIbot runs 0.2 seconds later and sets beginTracking.
		Invoke("getAIbot",0.2f);

	}
	void getAIbot(){
		opponentCar = mainGameLoop.aiBotTemp.transform;
		beginTracking = true;
	}
	
	void Update () {

		if(beginTracking){
		// While the opponent is at or behind the look-at object on x, the camera steps toward
		// checkpoint 0. The offset is redrawn from shakeStartAt to shakeEndAt every frame, so the
		// direction jitters.
		if(opponentCar.position.x <= lookAtObj.position.x){

			randomizePosX = Random.Range(shakeStartAt,shakeEndAt);
			randomizePosY = Random.Range(shakeStartAt,shakeEndAt);
			randomizePosZ = Random.Range(shakeStartAt,shakeEndAt);

			targetPosition = checkpoints[0].position - transform.position
				+ new Vector3(randomizePosX,randomizePosY,randomizePosZ);
			moveSpeed =  stepPerSec * Time.deltaTime;
			// Translate without a Space argument moves along the camera's own axes, though the
			// direction is a world-space difference. The step is stepPerSec per second.
			transform.Translate(targetPosition.normalized * moveSpeed);
			transform.LookAt(lookAtObj);
		}
		// Once the opponent is more than 5 units past the look-at object, the camera steps toward
		// checkpoint 1. Within 5 units ahead, neither branch runs and the camera stays put.
		if(opponentCar.position.x - 5 > lookAtObj.position.x){
				
				randomizePosX = Random.Range(shakeStartAt,shakeEndAt);
				randomizePosY = Random.Range(shakeStartAt,shakeEndAt);
				randomizePosZ = Random.Range(shakeStartAt,shakeEndAt);
				
				targetPosition = checkpoints[1].position - transform.position
					+ new Vector3(randomizePosX,randomizePosY,randomizePosZ);
				moveSpeed =  stepPerSec * Time.deltaTime;
				transform.Translate(targetPosition.normalized * moveSpeed);
				transform.LookAt(lookAtObj);
			}
		}
	}
}
