using UnityEngine;

/// <summary>
/// Empty behaviour; it adds nothing beyond being attachable to a GameObject.
/// </summary>
public class ground : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
