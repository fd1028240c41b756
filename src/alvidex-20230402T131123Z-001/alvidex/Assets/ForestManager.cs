/*
 * Each frame, advances the forest scene from the static ObjectManager flags. Harold's conversation
 * steps forward as he is talked to and the mantle is found. Holding both the candy cane and the
 * mantle removes the boy and his conversation and opens the bridge entrance.
 */
using UnityEngine;

public class ForestManager: MonoBehaviour
{
    public GameObject primeraConvesacionHarold;
    public GameObject segundaConvesacionHarold;
    public GameObject terceraConvesacionHarold;
    public GameObject protoBoy;
    public GameObject conversacionProtoBoy;
    public GameObject entradaPuente;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(ObjectManager.talkHarold){
            primeraConvesacionHarold.SetActive(false);
            segundaConvesacionHarold.SetActive(true);
        }
        // Runs after the talkHarold block, so when both flags are true the second conversation
        // ends up inactive.
        if(ObjectManager.mantle){
            segundaConvesacionHarold.SetActive(false);
            terceraConvesacionHarold.SetActive(true);
        }
        if(ObjectManager.candyCane && ObjectManager.mantle){
            protoBoy.SetActive(false);
            conversacionProtoBoy.SetActive(false);
            entradaPuente.SetActive(true);
        }
    }
}
