using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Contains only a private rotation coroutine that nothing in this class starts.
/// </summary>
public class xoay_goc : MonoBehaviour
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
     /// Turns by angle degrees about axis relative to the starting rotation, over duration seconds.
     /// Example: axis (0,1,0), angle 90, duration 1 gives about 45 degrees at 0.5 s.
     /// </summary>
     IEnumerator Rotate(GameObject doi_tuong,Vector3 axis, float angle, float duration = 1.0f)
    {
        Quaternion from = doi_tuong.transform.rotation;
        Quaternion to = doi_tuong.transform.rotation;
        // Multiplying on the right applies the turn in local space.
        to *= Quaternion.Euler(axis * angle);

        float elapsed = 0; // thời gian trôi qua
        while (elapsed < duration)
        {	
            doi_tuong.transform.rotation = Quaternion.Slerp(from, to, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null; //frame
        }
        doi_tuong.transform.rotation = to; // tới đích 
    }
}
