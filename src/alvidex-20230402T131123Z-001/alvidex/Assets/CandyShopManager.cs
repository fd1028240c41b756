/*
 * Once ObjectManager.candyCane is set, swaps the candy shop's first conversation for the second.
 * The first time this happens, it shows a canvas and a music object for 2.5 real-time seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CandyShopManager: MonoBehaviour
{
    public GameObject primeraConversacionCandyShop;
    public GameObject segundaConversacionCandyShop;	
	private bool sound;
    public GameObject canva;
	public GameObject music;
	/// <summary>
	/// Static, so it stays false after the first notice even when the scene is loaded again.
	/// </summary>
	public static bool firstTime = true;
	


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(ObjectManager.candyCane){
            primeraConversacionCandyShop.SetActive(false);
            segundaConversacionCandyShop.SetActive(true);	
			if(firstTime){
				sound = true;
			}
        }
		if(sound){
			canva.SetActive(true);
			music.SetActive(true);
			StartCoroutine(destruirTexto());
			sound = false;
			firstTime = false;
		}
    }
	
	private IEnumerator destruirTexto(){
        yield return new WaitForSecondsRealtime(2.5f);
        canva.SetActive(false);
		music.SetActive(false);
    }
}
