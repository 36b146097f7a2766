using UnityEngine;

public partial class TurtleScript : MonoBehaviour
{
    public float Speed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Constant speed per second; negative Speed walks left.
        transform.Translate(Speed*Time.deltaTime, 0, 0);
    }
}
