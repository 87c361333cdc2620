/*
 * Emits particles at a rate driven by the scene's SubstanceController dirtyAmount, and fires one
 * Emit burst whenever more than six seconds pass since the last.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleScript : MonoBehaviour {
	public GameObject scene;
	public int lastupdate = 0;
	public float time = 0.0f;
	public int activate = 0;

	public void Update () {
		if(scene){
			SubstanceController substanceController = (SubstanceController)scene.GetComponent(typeof(SubstanceController));
			if(substanceController){
				// At dirtyAmount 1 the rate is (1-0.6)*200 = 80; at 0.6 it is 0.
				particleEmitter.minEmission = (substanceController.dirtyAmount-0.6f)*200;
				particleEmitter.maxEmission = (substanceController.dirtyAmount-0.6f)*200;
			
				time += Time.deltaTime;
				if(substanceController.dirtyAmount==1){
					if(activate==0){
						activate = 1;
						// Advancing the clock by 6 when dirtiness first reaches 1 makes the next
						// burst check pass almost at once.
						time+=6;
					}
				}
				if(substanceController.dirtyAmount!=1){
					if(activate==1){
						activate = 0;
					}
				}
			
				if(!(time-lastupdate <= 6)){
					particleEmitter.Emit();
				
					lastupdate = (int)time;
				}
			}
		}
		
	}
}
