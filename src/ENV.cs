using UnityEngine;

public class ENV : MonoBehaviour
{
    public static GameObject instanc;

    // Use this for initialization
    void Start()
    {

        // The first instance persists across scene loads. Any later copy destroys itself.
        if (instanc == null)
        {
            DontDestroyOnLoad(gameObject);
            instanc = this.gameObject;
        }
        else
        {
            Destroy(gameObject);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
