using UnityEngine;

public partial class CloudScript : MonoBehaviour
{
    public float CloudSpeed, CloudSpeedVariation;
    public Sprite[] SpritesList;

    // Start is called before the first frame update
    void Start()
    {
        // Each cloud gets its own speed, base plus up to CloudSpeedVariation, so clouds drift
        // apart.
        CloudSpeed += Random.Range(0f, CloudSpeedVariation);
        GetComponent<SpriteRenderer>().sprite = SpritesList[Random.Range(0, SpritesList.Length)];
    }

    // Update is called once per frame
    void Update()
    {
        // Always moves left, scaled by frame time so speed is per second.
        transform.Translate(new Vector3(-CloudSpeed*Time.deltaTime, 0, 0));
    }
}
