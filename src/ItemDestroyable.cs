/*
 * Swaps an intact model for a broken one when attacked. Once the broken model's "destroy"
 * animation has stopped, it fades that model's mesh materials out over destroyTransDuration
 * seconds and then destroys the whole object.
 */
using UnityEngine;

public class ItemDestroyable : MonoBehaviour{
	
	public GameObject normalObj;
	public GameObject destroyedObj;
	private Renderer[] destroyedObjRenderer;
	private AnimationClip destroyedAnim;
	public float destroyTransDuration = 1.0f;
	private float alpha = 1.0f;
	
	public void Awake(){
		normalObj.gameObject.SetActive(true);
		destroyedObj.gameObject.SetActive(false); 
	}
	
	// Use this for initialization
	void Start () {
		destroyedAnim = destroyedObj.animation.GetClip("destroy");
		destroyedObjRenderer = destroyedObj.GetComponentsInChildren<MeshRenderer>(true);

	}

	// Update is called once per frame
	void Update () {
		if(destroyedObj.gameObject.activeSelf && destroyedAnim != null && !destroyedObj.animation[destroyedAnim.name].enabled){
			// Example: with a duration of 2, alpha drops by half per second, so the object is
			// destroyed about two seconds after the animation ends.
			alpha -= Time.deltaTime / destroyTransDuration;
			if(alpha <= 0.0f){
				Destroy(gameObject);
			}else{
				foreach(MeshRenderer mr in destroyedObjRenderer){
					Color c = mr.material.color;
					c.a = alpha;
					mr.material.color = c;
				}
			}
		}
	}
	
	public void OnAttack(){
		normalObj.gameObject.SetActive(false);
		destroyedObj.gameObject.SetActive(true);
		
		collider.enabled = false;
	}	

}
