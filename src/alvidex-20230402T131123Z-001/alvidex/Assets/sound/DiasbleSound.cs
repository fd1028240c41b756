using UnityEngine;

public class DiasbleSound : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Any collider entering this trigger, not only the player, clears the static flag.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision){
        ManagerAlina.soundEnable = false;
    }
}
