/*
 * Plays the credits: one at a time, up to 37 name sprites from Resources "Credit/nama1" to
 * "nama37" glide to the centre over 5 seconds. Each sprite's arrival sends it up to y 600 over 3
 * seconds, where it is destroyed, and brings in the next one. After the last name, or on any mouse
 * click, the loading scene is loaded with AutoRun as its target.
 */
using UnityEngine;
using System;
using System.Collections;

public class Credit : MonoBehaviour {
	
    public int idxMember;
	private int saveIdx;
	/// <summary>
	/// Index n holds "nama" n+1, so the limit idxMember &lt; 36 loads up to index 36, "nama37".
	/// </summary>
	private exSprite[] memberName = new exSprite[37];
	
	// Use this for initialization
	void Start () {
		idxMember = 0;
		memberName[idxMember] = Instantiate(Resources.Load("Credit/nama"+(idxMember+1), typeof(exSprite))) as exSprite;
		AnimatePosition.Do(memberName[idxMember].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(0, 0, memberName[idxMember].transform.localPosition.z), EZAnimation.sinusIn, 5, 0, null, nextMemberRot1);
	}
	
	void nextMemberRot1(EZAnimation anim)
    {
		try
        {
            AnimatePosition.Do(memberName[idxMember].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(0, 600, 0), EZAnimation.sinusIn, 3, 0, null, destroykan);
           // artinya posisiny 600 , z axis =0;
            saveIdx = idxMember;
            if (idxMember < 36)
            {
                memberName[idxMember + 1] = Instantiate(Resources.Load("Credit/nama" + (idxMember + 2), typeof(exSprite))) as exSprite;
                AnimatePosition.Do(memberName[idxMember + 1].gameObject, EZAnimation.ANIM_MODE.To, new Vector3(0, 0, 0), EZAnimation.sinusIn, 5, 0, null, nextMemberRot1);
                idxMember++;
            }
            else
            {
                StartCoroutine(prepareForFinishing(3));
            }
        }
		catch(Exception)
        {
			
		}
    }

	private void destroykan(EZAnimation anim)
	{
		if(memberName[saveIdx] != null)
		{
			Destroy(memberName[saveIdx].gameObject);
			memberName[saveIdx] = null;
		}
		
		// Unused assets are released and collected after every name that leaves.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
	
	private void finishing()
	{
		GlobalDefines.Instance.LOADINGTOSCENE = "AutoRun";
		Application.LoadLevel("loading");
	}

    IEnumerator prepareForFinishing(float waitfortime)
    {
        yield return new WaitForSeconds(waitfortime);
        finishing();
    }
	
	// Update is called once per frame
	void Update () {
	    if(Input.GetMouseButtonDown(0))
		{
			finishing();
		}
	}
}
