using UnityEngine;

public class PartC : MonoBehaviour 
{
	//запуск и остановка системы частиц
	void Update()
	{
		ParticleSystem ps_test = GetComponent<ParticleSystem>();
		// Emission follows Forward.ss every frame: on at 1, off for any other value.
		if(Forward.ss == 1)
			ps_test.enableEmission = true;
		else
			ps_test.enableEmission = false;
	}
}
