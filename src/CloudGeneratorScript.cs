using UnityEngine;

public partial class CloudGeneratorScript : MonoBehaviour
{
    public int StartClouds;
    public GameObject CloudPrefab;
    public float CloudFloor, CloudCeiling;

    // Start is called before the first frame update
    void Start()
    {
        // Spawns StartClouds clouds at once, so the sky is already filled on the first frame; zero
        // or less spawns none.
        for (int i=0; i<StartClouds;i++)
        {
            GameObject cl = Instantiate(CloudPrefab);
            cl.transform.position = new Vector3(Random.Range(-5f, 5f), Random.Range(CloudFloor, CloudCeiling), 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
