#if UNITY_4_3 || UNITY_4_5 || UNITY_4_3

#else
#pragma warning disable 0168 // variable declared but not used.
#pragma warning disable 0219 // variable assigned but not used.
#pragma warning disable 0414 // private field assigned but not used.
#endif

using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UIButtonMaxi : UIButton, IFrameAnimatable {
	protected IFrameAnimatable f_prev;
	protected IFrameAnimatable f_next;

	public IFrameAnimatable prev_IFA {
		get	{return f_prev;}
		set	{f_prev = value;}
	}

	public IFrameAnimatable next_IFA {
		get	
		{return f_next;}
		set	{f_next = value;}
	}

	protected UVAnimation curAnimCp;

	public bool checkOnPauseMode;
    public bool DefaultAnimLoop;
    public bool AutoplayControlAnimOnStart;
	public List<AnimCodeCls> AnimasiAnimCode;

	protected int setDefaultFrame;

    [HideInInspector]
    public int Index_Anim_Code = 0;
    [HideInInspector]
    public float Timing_Anim_Code = 0f;

    protected float AdvFrameTime;
    protected float alphaIgnore;
    protected Vector2 checkPos;
    protected Color pixelResult;
    protected int lastFrame;
    protected int lastMaxFrame;
    protected bool isGotoAndPlayThenStop = false;
    protected bool isGotoAndPlayThenLoop = false;
    protected int endOfFrame;
    protected int startOfFrame;

    public int pointOnSprite = 10;

	public bool StepAnimCode(float time)
	{
		Timing_Anim_Code += time;
		if(Index_Anim_Code != -1)
		{
			AdvFrameTime = Timing_Anim_Code/AnimasiAnimCode[Index_Anim_Code].delay; 
			while(AdvFrameTime >= 1)
			{
				AdvFrameTime--;	
				Timing_Anim_Code -= AnimasiAnimCode[Index_Anim_Code].delay;
				PlayAnimCodeFrame(Index_Anim_Code);
			}	
		}
		else
		{
			AdvFrameTime = Timing_Anim_Code/AnimationDefault.delay; 
			while(AdvFrameTime >= 1)
			{
				AdvFrameTime--;	
				Timing_Anim_Code -= AnimationDefault.delay;
				PlayAnimCodeFrame(Index_Anim_Code);
			}		
		}
		return false;
	}
	
	public override void OnDestroy()
	{
		// super call to UIButton OnDestroy()
		base.OnDestroy();
		// Remove entry in the animation pump
		removeFromAnimCodeList();
	}
    
	string CreateSequensialNumber(int start,int finish)
    { 
        string output = string.Empty;

        if(start <= finish)
        {
            for(int ii = start; ii <= finish; ii++)
                    {
                output += ii.ToString();
                            if(ii < finish){
                    output += ",";
                }
            }
        }
        else if(start > finish)
        {
            for(int ii = start; ii >= finish; ii--)
                    {
                output += ii.ToString();
                            if(ii > finish){
                    output += ",";
                }
            }
        }

        return output; 
    }


    string GetItemPos(string pstr, int pos)
    {
        string result = string.Empty;
        int counter = 1;

        for (int i = 0, length = pstr.Length; i < length; i++)
        {
            if (pstr.Substring(i, 1) == ",")
            {
                if (counter >= pos)
                    return result;
                result = string.Empty;
                counter++;
            }
            else
            {
                result += pstr.Substring(i, 1);
            }
        }
        if (counter + 1 < pos)
            result = string.Empty;

        return result;
    }

    int GetItemCount(string pstr)
    {
        int counter = 1;
        if (pstr == string.Empty)
            return counter;

        for (int i = 0, length = pstr.Length; i < length; i++)
        {
            if (pstr.Substring(i, 1) == ",")
            {
                counter += 1;
            }
        }

        return counter;
    }

	[AddComponentMenu("Component/MaxiComponents/ButtonMaxi")]
    public override void Start()
    {
        base.Start();

        AnimationDefault.name = "DefaultAnim";
        AnimationDefault.animCode = CreateSequensialNumber(0,getMaxFrame()-1);
        AnimationDefault.nowIdx = 0;
        AnimationDefault.loop = DefaultAnimLoop;
        AnimationDefault.delay = DefaultAnimDelay;

        base.StopAnim();
        if(Application.isPlaying){
            if(AutoplayControlAnimOnStart){
                StopAnim();
                print("masuk playanim");
                PlayAnim();
            }
        }        
    }
	protected int lastMaxLength;
	protected bool isMouseOver = false;
	protected bool OverOnAnimating;


	protected DefaultAnimCodeCls AnimationDefault = new DefaultAnimCodeCls();
	protected int[] tmpArrAnim;
	protected bool bolehPlayAnimasiAnimCode;
	protected string currentLabel;

	protected int animCodeLength;

	protected bool bolehCekOver = true;
	protected int idxOverAnimCode = -1;
	protected int idxOverFrame = -1;
	protected int lastIdxAnimation = -1;
	protected int lastIdxFrame = -1;
	public float DefaultAnimDelay = 0.1f;

	public string GetCurrentLabel()
	{
		return currentLabel;
	}

	public int GetCurrentFrame()
	{
		if(Index_Anim_Code == -1){
			lastFrame = AnimationDefault.nowFrame;
			return lastFrame;
		}
		else{
			lastFrame = AnimasiAnimCode[Index_Anim_Code].nowFrame;
			return lastFrame;
		}
	}

	protected void SetCurrentFrame(int frame)
	{
		setDefaultFrame = frame;
		SetCurFrame(frame);
	}

	public int getMaxFrame()
	{
		if(GetCurAnim() != null)
		{
			lastMaxFrame = GetCurAnim().GetFrameCount();
			return lastMaxFrame;
		}
		return lastMaxFrame;
	}

	public void gotoAndPlay(int CurFrame)
	{
		PlayAnim(0, CurFrame);
	}

    public void gotoAndPlayThenStop(int startFrame, int endFrame)
    {
        isGotoAndPlayThenStop = true;
        isGotoAndPlayThenLoop = false;
        endOfFrame = endFrame;
        gotoAndPlay(startFrame);
    }

    public void gotoAndPlayThenLoop(int startFrame, int endFrame)
    {
        isGotoAndPlayThenLoop = true;
        isGotoAndPlayThenStop = false;
        startOfFrame = startFrame;
        endOfFrame = endFrame;
        gotoAndPlay(startFrame);
    }

	public void gotoAndStop(int CurFrame)
    { 
        StopAnim();
        StartCoroutine(GotoAndStopCouroutine(CurFrame));
    } 

    protected IEnumerator GotoAndStopCouroutine(int CurFrame)
    {
        while (!m_started || m_hidden)
        {
            base.Start();
            yield return null;
        }

        SetCurFrame(CurFrame);
        Index_Anim_Code = -1;
        AnimationDefault.nowFrame = CurFrame;
        AnimationDefault.nowIdx = CurFrame;
        lastFrame = CurFrame;
    }

	public bool isOver()
	{
		return isMouseOver;
	}

	public void setOverAnimCodeIndex(int idxAnimCode)
	{
		removeOverFrameIndex();
		idxOverAnimCode = idxAnimCode;
	}

	public void setOverFrameIndex(int idxFrame)
	{
		removeOverAnimCode();
		idxOverFrame = idxFrame;
	}

	public void removeOverFrameIndex()
	{
		idxOverFrame = -1;
	}

	public void removeOverAnimCode()
	{
		idxOverAnimCode = -1;
	}

	public void removeFromAnimCodeList()
	{
		CodeAnimPump.Remove(this);
		currentLabel = string.Empty;
	}
	
	void Update () 
	{   

	}
	public override void StopAnim()
	{
		animating = false;

		bolehPlayAnimasiAnimCode = false;
		removeFromAnimCodeList();

		// invoke death event 
		if(animCompleteDelegate != null) animCompleteDelegate(this);

	}

	void PlayAnimCodeFrame(int indexAnimasi){
		if(indexAnimasi == -1)
		{
			currentLabel = "DefaultAnim";
			if(bolehPlayAnimasiAnimCode){
				SetCurFrame(Convert.ToInt32(GetItemPos(AnimationDefault.animCode,AnimationDefault.nowIdx+1)));
				AnimationDefault.nowFrame = Convert.ToInt32(GetItemPos(AnimationDefault.animCode,AnimationDefault.nowIdx+1));
				lastFrame = AnimationDefault.nowFrame;
				AnimationDefault.nowIdx++;

                if (isGotoAndPlayThenStop && (AnimationDefault.nowIdx > endOfFrame)) {
                    StopAnim();
                    isGotoAndPlayThenStop = false;
                }

                if (isGotoAndPlayThenLoop && (AnimationDefault.nowIdx > endOfFrame))
                {
                    AnimationDefault.nowIdx = startOfFrame;
                }

                if (AnimationDefault.loop == false)
				{
					if(AnimationDefault.nowIdx == GetItemCount(AnimationDefault.animCode)){
						StopAnim();
					}
				}
				else
				{
					if(AnimationDefault.nowIdx == GetItemCount(AnimationDefault.animCode)){
						AnimationDefault.nowIdx = 0;
					}
				}
			}
		}
		else
		{
			currentLabel = AnimasiAnimCode[indexAnimasi].name;
			if(bolehPlayAnimasiAnimCode){
				SetCurFrame(Convert.ToInt32(GetItemPos(AnimasiAnimCode[indexAnimasi].animCode,AnimasiAnimCode[indexAnimasi].nowIdx+1))-1);

				AnimasiAnimCode[indexAnimasi].nowFrame = Convert.ToInt32(GetItemPos(AnimasiAnimCode[indexAnimasi].animCode,AnimasiAnimCode[indexAnimasi].nowIdx+1))-1;
				lastFrame = AnimasiAnimCode[Index_Anim_Code].nowFrame;

				AnimasiAnimCode[indexAnimasi].nowIdx++;	
				if(AnimasiAnimCode[indexAnimasi].loop == false)
				{
					if(AnimasiAnimCode[indexAnimasi].nowIdx == GetItemCount(AnimasiAnimCode[indexAnimasi].animCode)){
						StopAnim();
					}
				}
				else
				{
					if(AnimasiAnimCode[indexAnimasi].nowIdx == GetItemCount(AnimasiAnimCode[indexAnimasi].animCode)){
						AnimasiAnimCode[indexAnimasi].nowIdx = 0;
					}
				}
			}
		}		
    }

	public void PlayAnim()
	{
        Timing_Anim_Code = 0f;
        removeFromAnimCodeList();

        bolehPlayAnimasiAnimCode = true;
        isGotoAndPlayThenStop = false;
        isGotoAndPlayThenLoop = false;
        
		AnimationDefault.nowIdx = 0;
		Index_Anim_Code = -1;

		animating = true;
		CodeAnimPump.Add(this);
	}

    public void PlayAnim(int index, int frame)
    {
        Timing_Anim_Code = 0f;
        removeFromAnimCodeList();

        Index_Anim_Code = -1;

        AnimationDefault.nowIdx = frame;

        bolehPlayAnimasiAnimCode = true;

        animating = true;
        CodeAnimPump.Add(this);
    }

    public void playAnimCode(string name)
    {
        for (int i = 0; i < AnimasiAnimCode.Count; i++)
        {
            if(AnimasiAnimCode[i].name == name)
            {
                Timing_Anim_Code = 0f;
                Index_Anim_Code = i;
                removeFromAnimCodeList();

                bolehPlayAnimasiAnimCode = true;
                AnimasiAnimCode[Index_Anim_Code].nowIdx = 0;

                animating = true;
                CodeAnimPump.Add(this);
                break;
            }
        }

    }

    public void playAnimCode(int indexAnimCode)
    {
        Timing_Anim_Code = 0f;
        removeFromAnimCodeList();

        Index_Anim_Code = indexAnimCode;

        bolehPlayAnimasiAnimCode = true;
        AnimasiAnimCode[Index_Anim_Code].nowIdx = 0;

        animating = true;
        CodeAnimPump.Add(this);
    }
    
    public void playAnimCodeOnce(int indexAnimCode)
    {
        if(!IsAnimating())
        {
            playAnimCode(indexAnimCode);
        }
    }

    public void playAnimCodeOnce(string name)
    {
        if (!IsAnimating())
        {
            playAnimCode(name);
        }
    }

	public static UIButtonMaxi Create(string name, Vector3 pos)
	{
		GameObject go = new GameObject(name);
		go.transform.position = pos;
		return (UIButtonMaxi)go.AddComponent(typeof(UIButtonMaxi));
	}

	public static UIButtonMaxi Create(string name, Vector3 pos, Quaternion rotation)
	{
		GameObject go = new GameObject(name);
		go.transform.position = pos;
		go.transform.rotation = rotation;
		return (UIButtonMaxi)go.AddComponent(typeof(UIButtonMaxi));
	}

	public override void OnInput(ref POINTER_INFO ptr)
	{
		// if we're disabled bail
		if(!m_controlIsEnabled)
		{
			return;
		}
		
		// Custom Created to check alpha value of the clicked pixel
		
		if(!IsHidden()){
			if(bolehCekOver == true){
				if(ptr.evt == POINTER_INFO.INPUT_EVENT.MOVE || ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
					if( (ptr.type != POINTER_INFO.POINTER_TYPE.NONE) && ( ptr.hitInfo.collider == collider )){
						if(pointOnSprite <= 0){
							if(isMouseOver == false){
								if(soundOnOver != null){
                                    soundOnOver.PlayOneShot(soundOnOver.clip);
                        		}
								if(idxOverAnimCode != -1){
									playAnimCode(idxOverAnimCode);		
								}
								if(idxOverFrame != -1){
									gotoAndStop(idxOverFrame);
								}
								isMouseOver = true;
							}
						}
						else{
							alphaIgnore = pointOnSprite/255f;
							checkPos = new Vector2( (frameInfo.uvs.xMin * sizeUnitsPerUV.x) + ptr.hitInfo.point.x  - (transform.position.x - width/2) , (frameInfo.uvs.yMin * sizeUnitsPerUV.y) + ptr.hitInfo.point.y - (transform.position.y - height/2) );
							if(m_spriteMesh != null){
								pixelResult = ((Texture2D)m_spriteMesh.texture).GetPixel( (int) checkPos.x, (int) checkPos.y);
							}
							if(pixelResult.a >= alphaIgnore){
								if(isMouseOver == false){
									if( (soundOnOver != null) && (ptr.evt != whenToInvoke ) ){
                                    	soundOnOver.PlayOneShot(soundOnOver.clip);
                        			}
									if(idxOverAnimCode != -1){
										playAnimCode(idxOverAnimCode);										
									}
									if(idxOverFrame != -1){
										gotoAndStop(idxOverFrame);
									}
									isMouseOver = true;
								}
							}
							else{
								isMouseOver = false;
							}
						}
					}
				}
				else{
					isMouseOver = false;
				}
			}


			if( inputDelegate != null ) inputDelegate(ref ptr);
			
	        // if Time is paused and we haven't checked the state since time was stopped, check it
	        // if the button is in any other state. Only one OnInput call will be made until the state
	        // changes, be it enabled time or another state.
	        if(Time.timeScale == 0.0f && !checkOnPauseMode)
	        {
				if(m_ctrlState != CONTROL_STATE.DISABLED) SetControlState(CONTROL_STATE.NORMAL);
	            return;
	        }
	
			if(pointOnSprite > 255){
				pointOnSprite = 255;
			}

			if(pointOnSprite <= 0)
			{
				CheckPoint(ptr);
			}
			else{
				alphaIgnore = pointOnSprite/255f;

				checkPos = new Vector2( (frameInfo.uvs.xMin * sizeUnitsPerUV.x) + ptr.hitInfo.point.x  - (transform.position.x - width/2) , (frameInfo.uvs.yMin * sizeUnitsPerUV.y) + ptr.hitInfo.point.y - (transform.position.y - height/2) );
				if(m_spriteMesh != null){
					pixelResult = ((Texture2D)m_spriteMesh.texture).GetPixel( (int) checkPos.x, (int) checkPos.y);
				}

				if(pixelResult.a >= alphaIgnore){
					CheckPoint(ptr);
				}
				else{
					if(ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE && controlState != CONTROL_STATE.NORMAL)
		            {
						SetControlState(CONTROL_STATE.NORMAL);
		            }

					bolehCekOver = true;
					
					RaycastHit[] hits = Physics.RaycastAll(ptr.ray,ptr.rayDepth,ptr.layerMask);
					if(hits.Length > 1)
					{
						for(int ih = hits.Length-1; ih > 0 ;ih--)
						{	
							if(hits[ih].collider.gameObject.GetComponent(typeof(IUIObject)) != null)
							{
								IUIObject uiobject = (IUIObject)hits[ih].collider.gameObject.GetComponent(typeof(IUIObject));
								if(uiobject.name != this.name)
								{
									UIManager.instance.Retarget(this, uiobject);
									break;
								}
							}	
						}			
					}
				}
			}
		}

		return;
	}
	
	private void CheckPoint (POINTER_INFO ptr)
	{
		// if we're not visible anymore and there's a release down pending, cancel it here.
		// this means that buttons designed to be clicked and then disappear(like windows) can
		// cancel the down state simply by becoming invisible
		if( deleted )	{	return;	}
		
		if(!m_controlIsEnabled || IsHidden()){	OnInput( ref ptr );	return; }
		if(ptr.evt == whenToInvoke) {

			bolehCekOver = false;
			if( soundOnClick != null ){
            	soundOnClick.PlayOneShot(soundOnClick.clip);
        	}
			if( scriptWithMethodToInvoke ) scriptWithMethodToInvoke.Invoke(methodToInvoke, delay);
			if(changeDelegate != null) changeDelegate(this);
			 
		} else if( ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE && !bolehCekOver) { 

			bolehCekOver = true;
			
		} 
		
		return;
	}

}
