/*
 * Spins the object and destroys it after destroyTime seconds. While selfSunk or selfGrow is above
 * 1, it counts down and plays a sound. Once the value drops to 1 or below (but stays above 0), it
 * snaps to 1 and zeroes the other value. From then on the object sinks or rises 0.05 units every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class potions : MonoBehaviour {
    
    public Transform myTransform;
    public float destroyTime = 10;
    public AudioClip [] sons;
	public float selfSunk;
	public float selfGrow;
	/// <summary>
	/// Both branches share this flag, so only the first sound triggered is ever played.
	/// </summary>
	private int soundPlayed = 0;

    public void Start () {
        myTransform = transform;
        Destroy(gameObject, destroyTime);
    }

    public void Update ()
    {
        myTransform.Rotate(new Vector3(0, 0, 150) * Time.deltaTime);

        if(selfSunk > 1)
        {
            selfSunk -= Time.deltaTime;
			if(soundPlayed < 1)
			{
			audio.PlayOneShot(sons[1]);
			soundPlayed = 1;
			}
		}
		else if(selfSunk > 0 && selfSunk != 1)
		{
			selfSunk = 1;
			selfGrow = 0;
		}

        if(selfSunk == 1)
        {
            Vector3 lowerSpot;
            float lowerY;
            // The step is per frame and not scaled by deltaTime, so speed depends on frame rate.
            lowerY = myTransform.position.y - 0.05f;
            lowerSpot = myTransform.position;
            lowerSpot.y = lowerY;
            myTransform.position = lowerSpot;
        }

        if(selfGrow > 1)
        {
            selfGrow -= Time.deltaTime;
			if(soundPlayed < 1)
			{
			audio.PlayOneShot(sons[0]);
			soundPlayed = 1;
			}
        }
		else if(selfGrow > 0 && selfGrow != 1)
		{
			selfGrow = 1;
			selfSunk = 0;
		}
        if(selfGrow == 1)
        {
            Vector3 upperSpot;
            float upperY;
            upperY = myTransform.position.y + 0.05f;
            upperSpot = myTransform.position;
            upperSpot.y = upperY;
            myTransform.position = upperSpot;
        }
    }
}
