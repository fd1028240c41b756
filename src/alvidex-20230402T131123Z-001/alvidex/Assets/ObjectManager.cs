/*
 * Holds the static story flags that Dialog sets and other managers read, and applies them to the
 * village each frame. Talking to Mara opens the candy shop entrance, while talking to Harold and
 * getting the mantle step Gertrude's conversation forward. The first time the mantle flag is seen,
 * a canvas and a sound object appear for 2.5 real-time seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObjectManager: MonoBehaviour
{

    /// <summary>
    /// Static, so these flags persist across scene loads for the whole run.
    /// </summary>
    public static bool talkYoungNebol = false;
    public static bool talkMara = false;
    public static bool candyCane = false;
    public static bool talkHarold = false;
    public static bool mantle = false;
    private bool sound;
    /// <summary>
    /// Static, so the mantle notice plays once per run even if this scene reloads.
    /// </summary>
    public static bool firstTime = true;
	

    public GameObject cartelCerrado;
    public GameObject entradaCandyShop;
    public GameObject primeraConvesacionGertrude;
    public GameObject segundaConvesacionGertrude;
    public GameObject terceraConvesacionGertrude;
    public GameObject canva;
    public GameObject soundObject;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(talkMara){
            cartelCerrado.SetActive(false);
            entradaCandyShop.SetActive(true);
        }
        if(talkHarold){
            primeraConvesacionGertrude.SetActive(false);
            segundaConvesacionGertrude.SetActive(true);            
        }
        if(mantle){
            segundaConvesacionGertrude.SetActive(false);
            terceraConvesacionGertrude.SetActive(true);
			if(firstTime){
				sound = true;
			}
        }
		if(sound){
			canva.SetActive(true);
			soundObject.SetActive(true);
			StartCoroutine(destruirTexto());
			sound = false;
			firstTime = false;
		}
    }
	
	private IEnumerator destruirTexto(){
        yield return new WaitForSecondsRealtime(2.5f);
        canva.SetActive(false);
		soundObject.SetActive(false);
    }
}
