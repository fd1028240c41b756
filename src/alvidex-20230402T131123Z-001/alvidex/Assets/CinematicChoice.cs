using UnityEngine;

public class CinematicChoice : MonoBehaviour
{	
	
	/// <summary>
	/// Static, set by ElectionDialog before the final scene loads. It is 0 if never assigned.
	/// </summary>
	public static int cinematica;
	
	public GameObject cinematicaEnfado;
	public GameObject cinematicaMadre;
	public GameObject cinematicaHuida;
    // Start is called before the first frame update
    void Start()
    {
		// 0 activates cinematicaEnfado, 1 activates cinematicaMadre, and any other value activates
		// cinematicaHuida.
		if(cinematica == 0){
			cinematicaEnfado.SetActive(true);
		}else if(cinematica == 1){
			cinematicaMadre.SetActive(true);
		}else{
			cinematicaHuida.SetActive(true);
		}
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
