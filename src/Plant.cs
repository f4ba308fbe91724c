/*
 * Keeps a plant's animator and particles idle until OnAttack, which enables the animator, restarts
 * "grass_a" on layer 0 from time 0, and plays the particles.
 */
using UnityEngine;

public class Plant : MonoBehaviour {

	// Use this for initialization
	public void Awake () {
		Animator an = transform.GetComponent<Animator>();
		if(an != null){
			an.enabled = false;
		}
		ParticleSystem ps = transform.GetComponentInChildren<ParticleSystem>();
		if(ps != null){
			ps.Stop();
		}
	}
	
	public void OnAttack () {
		Animator an = transform.GetComponent<Animator>();
		if(an != null){
			an.enabled = true;
			an.Play("grass_a",0,0);
		}
		ParticleSystem ps = transform.GetComponentInChildren<ParticleSystem>();
		if(ps != null){
			ps.Play();
		}
	}
}
