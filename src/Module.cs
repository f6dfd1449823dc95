/*
 * Switches screen resolution and provides a toolkit for lists held as comma-separated strings with
 * 1-based positions. GetItemPos and GetItemCount underlie every other list method: each edit walks
 * the items by position and rebuilds a new string through AddItem, so inputs are never modified.
 * Numeric helpers read items with int.TryParse, so non-numbers count as 0.
 */
using UnityEngine;

public class Module : MonoBehaviour {

	public bool touchKlikBegan(){

		
		return false;
	}
	public static bool isFullScreen=true;
	
	/// <summary>
	/// Captured once when the class is first initialised, so setFullScreen(false) returns to the
	/// startup size even after later resolution changes.
	/// </summary>
	static int screenWidth=Screen.width;
	static int screenHeight=Screen.height;
	/// <summary>
	/// Both branches request full-screen mode; the flag only picks the size: false restores the
	/// stored size with the longer side as width, true keeps the current height with a 4:3 width.
	/// </summary>
	public static void setFullScreen(bool fullscreen){
		if(!fullscreen){
			if(screenWidth>screenHeight)
				Screen.SetResolution(screenWidth,screenHeight,true);
			else
				Screen.SetResolution(screenHeight,screenWidth,true);
		}else{
			// For example, height 1080 gives 1.8, so the width is 1440.
			float distis = ((float)Screen.height / (float)600);
			
			int res = Mathf.FloorToInt(800 * distis);
			Screen.SetResolution(res,Screen.height,true);
		}
	}

	
	/// <summary>
	/// Counts up or down inclusively, e.g. (3,1) gives "3,2,1" and (2,2) gives "2".
	/// </summary>
	public string CreateSequensialNumber(int start, int finish){
		string newString=string.Empty;
	
		if(start<=finish){
			for(int i=start;i<=finish;i++){
				newString+=i.ToString();
				if(i<finish) newString+=",";
			}
			
		}else if(start>finish){
			for(int i=start;i>=finish;i--){
				newString+=i.ToString();
				if(i>finish) newString+=",";
			}
			
		}
		return newString;
		
	}
	/// <summary>
	/// Collects characters and clears them at each comma until the pos-th comma. For "10,20,30"
	/// with pos 2, "10" is cleared at the first comma, "20" is collected, and the second comma
	/// stops the loop. A pos of 0 or less gives the first item, one past the end still gives the
	/// last item, and further out gives an empty string.
	/// </summary>
	public string GetItemPos(string pstr, int pos){
		string newString=string.Empty;
		int k=1;
		
		for(int i=0,j=pstr.Length;i<j;i++){
			if(pstr.Substring(i,1)==","){
				if(k>=pos) break;
				newString=string.Empty;
				k+=1;
			} 
			else 
				newString+=pstr.Substring(i,1);
		}
		if((k+1)<pos){
			newString=string.Empty;
		}
		return newString;
	}
	/// <summary>
	/// Counts commas plus one, so "" counts as one empty item and "a,,b" as three.
	/// </summary>
	public int GetItemCount(string pstr){
		int  k=1;
		if(pstr==string.Empty) return k;
		for(int i=0,j=pstr.Length;i<j;i++){
			if(pstr.Substring(i,1)==","){
				k+=1;
			} 
		}
		return k;
	}
	
	/// <summary>
	/// Shuffles in 4 to 8 passes, since Random.Range(5,10) excludes 10. Each slot takes the next
	/// item from the front cursor P or the back cursor N; the cursors meet on the last slot, so
	/// every item appears exactly once. For example, "a,b,c" with front, back, front gives "a,c,b".
	/// </summary>
	public string RandomItemInString(string pstr){
		string randomString=pstr;
		string resultString=string.Empty;
		
		int rand=3;
		int allItem=GetItemCount(pstr);
		int counter=Random.Range(5,10);
		int P=1;
		int N=allItem;
		
		for (int c=1;c<counter;c++){
			// Later passes reshuffle the previous pass's result.
			if(resultString!=string.Empty){
				randomString=resultString;
				resultString=string.Empty;
				
			}
			P=1;
			N=allItem;
			for(int i=1;i<=allItem;i++){
				
				rand=Random.Range(1,3);
				if(rand==1){
					resultString+=GetItemPos(randomString,P);
					P+=1;
				}else{
					resultString+=GetItemPos(randomString,N);
					N-=1;
				}
				
				if(i<allItem) resultString+=",";
			}
		
		}
		return resultString;
	}
	
	/// <summary>
	/// Returns the first matching 1-based position, or -1; the guard stops "" matching the single
	/// empty item GetItemCount reports.
	/// </summary>
	public int CheckItem(string stringToFind, string sourceString){
		if(sourceString==string.Empty) return -1;
		
		int itemCount=GetItemCount(sourceString);
		
		for(int i=1;i<=itemCount;i++){
			if(GetItemPos(sourceString,i)==stringToFind) return i;
		}
		return -1;
		
	}
	/// <summary>
	/// An empty source yields addString alone, which is how the rebuild loops below start from
	/// empty.
	/// </summary>
	public string AddItem(string sourceString, string addString){
		string newString=sourceString;
		if(newString==string.Empty){
			newString+=addString;
		}else{
			newString=newString+","+addString;
		}
		return newString;
	}
	/// <summary>
	/// A pos inside the list puts addString before that item, e.g. ("a,b,c","x",2) gives "a,x,b,c".
	/// A pos past the end, or an empty source, appends instead.
	/// </summary>
	public string AddItem(string sourceString, string addString,int pos){
		string newString=string.Empty;
		string tString=string.Empty;
		
		int itemCount=GetItemCount(sourceString);
		if(pos>itemCount||sourceString==string.Empty){
			newString=AddItem(sourceString,addString);
			print("item Created!");
			return newString;
		}
		
		for(int i=1;i<(itemCount+1);i++){
			tString=GetItemPos(sourceString,i);
			if(i==pos){
				newString=AddItem(newString,addString);
			}
			newString=AddItem(newString,tString);
		}
		return newString;
	}
	
	/// <summary>
	/// An out-of-range pos returns the same items.
	/// </summary>
	public string CutText(string sourceString,int pos){
		string newString=string.Empty;
		string tString=string.Empty;
		
		int itemCount=GetItemCount(sourceString);
		for(int i=1;i<=itemCount;i++){
			tString=GetItemPos(sourceString,i);
			if(i!=pos){
				newString=AddItem(newString,tString);
			}
		}
		return newString;
	}
	
	/// <summary>
	/// Drops the inclusive range, e.g. ("a,b,c,d",2,3) gives "a,d".
	/// </summary>
	public string CutText(string sourceString,int fromPos,int toPos){
		string newString=string.Empty;
		string tString=string.Empty;
		
		int itemCount=GetItemCount(sourceString);
		for(int i=1;i<=itemCount;i++){
			tString=GetItemPos(sourceString,i);
			if(i<fromPos||i>toPos){
				newString=AddItem(newString,tString);
			}
		}
		return newString;
		
	}
	/// <summary>
	/// Drops every equal item, not only the first.
	/// </summary>
	public string CutText(string sourceString, string stringToCut){
			
		string newString=string.Empty;
		string tString=string.Empty;
		
		int itemCount=GetItemCount(sourceString);
		for(int i=1;i<=itemCount;i++){
			tString=GetItemPos(sourceString,i);
			if(tString!=stringToCut){
				newString=AddItem(newString,tString);
			}
		}
		return newString;
	}
	
	/// <summary>
	/// Replaces the first match and leaves later matches out, e.g. ("a,x,b,x","x","y") gives
	/// "a,y,b".
	/// </summary>
	public string SwapItem(string sourceString,string oldString,string newString){
		if(sourceString==string.Empty) return string.Empty;
		int itemCount=GetItemCount(sourceString);
		string newSourceString=string.Empty;
		bool doSwap=false;
		for(int i=1;i<=itemCount;i++){
			if(GetItemPos(sourceString,i)==oldString){
				if(doSwap==false){
					newSourceString=AddItem(newSourceString,newString);
					doSwap=true;
				}
			}else{
				newSourceString=AddItem(newSourceString,GetItemPos(sourceString,i));
			}
		}
		return newSourceString;
	}
	/// <summary>
	/// The count is unchanged, and an out-of-range pos returns the same items.
	/// </summary>
	public string SwapItemByPos(string sourceString,int pos,string swapString){
		if(sourceString==string.Empty) return string.Empty;
		int itemCount=GetItemCount(sourceString);
		string newSourceString=string.Empty;
		bool doSwap=false;
		for(int i=1;i<=itemCount;i++){
			if(i==pos){
				if(doSwap==false){
					newSourceString=AddItem(newSourceString,swapString);
					doSwap=true;
				}
			}else{
				newSourceString=AddItem(newSourceString,GetItemPos(sourceString,i));
			}
		}
		return newSourceString;
	}
	
	
	public string SortItem(string sourceString,bool inverse){//Bubble Sort
		// Sorts ascending by integer value through neighbour swaps, re-reading items each time;
		// inverse then reverses the list for descending order.
		int itemCount=GetItemCount(sourceString);
		int bubbleS,bubbleSS;
		for(int i=itemCount; i>=1; i--){
			for(int j=1; j<=i; j++){ 
				int.TryParse(GetItemPos(sourceString,j),out bubbleS);
				// When j+1 is past the end, GetItemPos returns the last item again, so the values
				// are equal and no swap happens.
				int.TryParse(GetItemPos(sourceString,j+1),out bubbleSS);
				if(bubbleS>bubbleSS){
					string itemA=GetItemPos(sourceString,j);
					string itemB=GetItemPos(sourceString,j+1);
					sourceString=SwapItemByPos(sourceString,j+1,itemA);
					sourceString=SwapItemByPos(sourceString,j,itemB);
					
				}
			}
		}
		if(inverse){
			string tempS=string.Empty;
			for(int i=itemCount;i>=1;i--){
				tempS=AddItem(tempS,GetItemPos(sourceString,i));
			}
			sourceString=tempS;
		}
		return sourceString;
	}
	//SortItem dengan array pasangan (i.e Angka & Simbol )
	public string SortItem(string sourceString,bool inverse, ref string sortOtherString){//Bubble Sort
		// Each swap is repeated at the same positions in a copy of sortOtherString, which is
		// written back at the end; it needs at least as many items to stay aligned.
		int itemCount=GetItemCount(sourceString);
		string tempString=sortOtherString;
		int bubbleS,bubbleSS;
		for(int i=itemCount; i>=1; i--){
			for(int j=1; j<=i; j++){ 
				int.TryParse(GetItemPos(sourceString,j),out bubbleS);
				int.TryParse(GetItemPos(sourceString,j+1),out bubbleSS);
				if(bubbleS>bubbleSS){
					string itemA=GetItemPos(sourceString,j);
					string itemB=GetItemPos(sourceString,j+1);
					sourceString=SwapItemByPos(sourceString,j+1,itemA);
					sourceString=SwapItemByPos(sourceString,j,itemB);
					string otherA=GetItemPos(tempString,j);
					string otherB=GetItemPos(tempString,j+1);
					tempString =SwapItemByPos(tempString,j+1,otherA);
					tempString =SwapItemByPos(tempString,j,otherB);
				}
				            
			}
			
		}
		if(inverse){
			string ss=string.Empty,ss2=string.Empty;
			for(int i=itemCount;i>=1;i--){
				ss=AddItem(ss,GetItemPos(sourceString,i));
				ss2=AddItem(ss2,GetItemPos(tempString,i));
			}
			sourceString=ss;
			tempString=ss2;
		}
		sortOtherString=tempString;
		return sourceString;
	}
	
	
	/// <summary>
	/// Starts from 0, so a list of only negatives returns 0.
	/// </summary>
	public int FindGreatest(string sourceString){
		int itemCount=GetItemCount(sourceString);
		int greateN=0;
		int tempInt=0;
		for(int i=1;i<=itemCount;i++){
			
			int.TryParse(GetItemPos(sourceString,i),out tempInt);
			if(tempInt>greateN){
				greateN=tempInt;
			}
		}
		return greateN;
	
	}
	/// <summary>
	/// idx gets the last position holding the maximum; with all-negative input no item equals 0, so
	/// idx keeps the caller's value.
	/// </summary>
	public int FindGreatest(string sourceString, ref int idx){
		int itemCount=GetItemCount(sourceString);
		int greateN=0;
		int tempInt=0;
		for(int i=1;i<=itemCount;i++){
			int.TryParse(GetItemPos(sourceString,i),out tempInt);
			if(tempInt>greateN){
				greateN=tempInt;
			}
		}
		for(int i=1;i<=itemCount;i++){
			int.TryParse(GetItemPos(sourceString,i),out tempInt);
			if (tempInt==greateN){
				idx=i;
			}
		}
		return greateN;
	
	}
	
	/// <summary>
	/// Seeds from the first item, so negative minimums are found.
	/// </summary>
	public int FindSmallest(string sourceString){
		int itemCount=GetItemCount(sourceString);
		int smallN=0;
		int.TryParse(GetItemPos(sourceString,1),out smallN);
		int tempInt=0;
		for(int i=1;i<=itemCount;i++){
			
			int.TryParse(GetItemPos(sourceString,i),out tempInt);
			if(tempInt<smallN){
				smallN=tempInt;
			}
		}
		return smallN;
	}
	
	
	/// <summary>
	/// idx gets the last position of the minimum, e.g. "4,1,1" sets idx to 3.
	/// </summary>
	public int FindSmallest(string sourceString, ref int idx){
		int itemCount=GetItemCount(sourceString);
		int smallN=0;
		int.TryParse(GetItemPos(sourceString,1),out smallN);
		int tempInt=0;
		for(int i=1;i<=itemCount;i++){
			int.TryParse(GetItemPos(sourceString,i),out tempInt);
			if(tempInt<smallN){
				smallN=tempInt;
			}
		}
		for(int i=1;i<=itemCount;i++){
			int.TryParse(GetItemPos(sourceString,i),out tempInt);
			if (tempInt==smallN){
				idx=i;
			}
		}
		return smallN;
	
	}
	
	
}
