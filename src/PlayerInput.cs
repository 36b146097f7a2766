/*
 * Moves a 2D character sideways from the A and D keys, using acceleration and drag on a Speed
 * value kept between frames. Space adds upward force only while vertical velocity is near zero.
 * Speed and Rigidbody2D vertical velocity drive facing and the Animator parameters.
 */
using UnityEngine;

public partial class PlayerInput : MonoBehaviour
{
    public float Speed, MaxSpeed, Acceleration, Drag;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.A))
        {
            if (Speed > -MaxSpeed)
                Speed -= Acceleration*Time.deltaTime;
        }
        else if(Input.GetKey(KeyCode.D))
        {
            if (Speed < MaxSpeed)
                Speed += Acceleration*Time.deltaTime;
        }
        else
        {
            // MoveTowards stops exactly at zero: with Speed 0.3 and Drag*deltaTime 0.5 the result
            // is 0, not -0.2.
            Speed = Mathf.MoveTowards(Speed, 0, Drag*Time.deltaTime);
        }

        if(Input.GetKeyDown(KeyCode.Space))
        {
            if(GetComponent<Rigidbody2D>().velocity.y > -0.5f && 
                GetComponent<Rigidbody2D>().velocity.y < 0.5f)
            {
                GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 250));
            }
        }

        transform.Translate(Speed*Time.deltaTime, 0, 0);
        
        // The ±0.01 dead zone keeps the last facing while Speed is near zero.
        if(Speed<-0.01f)
            transform.localScale = new Vector3(-1, 1, 1);
        if(Speed>0.01f)
            transform.localScale = new Vector3(1, 1, 1);

        // The Animator gets the magnitude, so both directions share one Speed value.
        if(Speed<0)
            GetComponent<Animator>().SetFloat("Speed", -Speed);
        else
            GetComponent<Animator>().SetFloat("Speed", Speed);
        
        if(GetComponent<Rigidbody2D>().velocity.y>0.5f) 
        {
            GetComponent<Animator>().SetBool("Jumping", true);
            GetComponent<Animator>().SetBool("Falling", false);
            GetComponent<Animator>().SetBool("Landing", false);
        }
        if(GetComponent<Rigidbody2D>().velocity.y<-0.5f) 
        {
            GetComponent<Animator>().SetBool("Jumping", false);
            GetComponent<Animator>().SetBool("Falling", true);
            GetComponent<Animator>().SetBool("Landing", false);
        }

        // Falling becomes Landing once downward velocity rises above -0.5, as on reaching ground.
        if( GetComponent<Animator>().GetBool("Falling") && 
            GetComponent<Rigidbody2D>().velocity.y > -0.5f ) 
        {
            GetComponent<Animator>().SetBool("Falling", false);
            GetComponent<Animator>().SetBool("Landing", true);
        }
    }
}
