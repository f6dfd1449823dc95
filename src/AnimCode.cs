/*
 * Two holders for a named sprite animation: a code string, frame delay and loop flag, plus a
 * current frame and index hidden from the Inspector. Only AnimCodeCls is marked serializable, so
 * only it can appear in the Inspector. Its nowIdx starts at -1.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimCodeCls {
	// 애니메이션의 이름 
	public	string		name;			
	// 애니메이션 코드
	public	string		animCode;		
	// 프레임 변경 간격
	public	float		delay;			
	// 반복여부 
	public	bool		loop;
	// 현재 애니메이션 인덱스
	[HideInInspector]
	public	int		nowFrame;
	[HideInInspector]	
	public int nowIdx = -1;
}

public class DefaultAnimCodeCls {
	/// <summary>
	/// 이름
	/// </summary>
	public	string		name;
	
	/// <summary>
	/// 애니메이션 코드
	/// </summary>
	public	string		animCode;		
	
	/// <summary>
	/// 프레임 변경 딜레이
	/// </summary>
	public	float		delay;
	
	/// <summary>
	/// 반복여부 
	/// </summary>
	public	bool		loop;

	/// <summary>
	/// 현재 애니메이션 인덱스
	/// </summary>	
	[HideInInspector]
	public	int		nowIdx;
	
	/// <summary>
	/// 현재 프레임
	/// </summary>
	[HideInInspector]
	public	int		nowFrame;
}
