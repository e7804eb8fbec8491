/*
 * Launches a cat prefab from the camera toward the cursor when the left button is released, faster
 * the longer it was held, and destroys each cat after ten seconds.
 */
using UnityEngine;
using System.Collections;

public class ShootCat : MonoBehaviour
{
    [SerializeField]
    private GameObject m_catPrefab;

    private float m_clickStart;
    [SerializeField]
    private float m_speedScale = 1f;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	    if(Input.GetMouseButtonDown(0))
	    {
	        // Records press time so the release can measure the hold.
	        m_clickStart = Time.time;
	    }

	    if (Input.GetMouseButtonUp(0))
	    {
	        float timePressed = Time.time - m_clickStart;
	        GameObject newCat = Instantiate(m_catPrefab);
	        Transform catTransform = newCat.transform;
	        // The prefab must carry a Rigidbody, since its velocity is set below.
	        Rigidbody catRigidbody = newCat.GetComponent<Rigidbody>();
	        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	        // Spawns one unit along the ray, in front of the camera.
	        catTransform.position = ray.origin + ray.direction.normalized*1f;
	        catTransform.rotation = Random.rotation;
	        // Speed factor is 1 plus hold time capped at 2 seconds, so a 0.5-second hold gives 1.5
	        // and anything from 2 seconds gives 3, then scaled by m_speedScale.
	        catRigidbody.velocity = ray.direction*(1f + Mathf.Min(timePressed, 2f))*m_speedScale;
	        StartCoroutine(DestroyCat(newCat));
	    }
	}

    /// <summary>
    /// Each cat gets its own coroutine, so several can be in flight and are removed independently.
    /// </summary>
    IEnumerator DestroyCat(GameObject newCat)
    {
        yield return new WaitForSeconds(10);
        Destroy(newCat);
    }
}
