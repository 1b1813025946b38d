/*
 * Every frame, particle emission is on only while Forward.ss equals 1 and off for any other value.
 */
using UnityEngine;

public class PartC : MonoBehaviour 
{
	//запуск и остановка системы частиц
	void Update()
	{
		ParticleSystem particles = GetComponent<ParticleSystem>();
		if(Forward.ss == 1)
			particles.enableEmission = true;
		else
			particles.enableEmission = false;
	}
}
