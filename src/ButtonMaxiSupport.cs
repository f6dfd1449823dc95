/*
 * Static helpers that treat a string as a comma-separated list with 1-based positions. GetItemPos
 * and GetItemCount do all the parsing. Every other helper builds a new string by walking positions
 * and appending through the one-item AddItem. Sorting and the min/max helpers parse items as
 * integers, and items that fail to parse read as zero. touchKlikBegan always returns false.
 */
using UnityEngine;

public class ButtonMaxiSupport : MonoBehaviour {
	
	public static bool touchKlikBegan(){
		return false;
	}
	
///////////////////////////////////////////////
// 자동컨버젼 합수
//////////////////////////////////////////////
	public static string CreateSequensialNumber(int start, int finish){
		// Counts from start to finish inclusive, counting down when start is larger: (2,5) gives
		// "2,3,4,5", (3,1) gives "3,2,1", and equal bounds give one number.
		string tmpStr = string.Empty;
		if(start <= finish){
			for(int i=start ; i <= finish; i++){
				tmpStr += i.ToString();
				if(i < finish){
					tmpStr += ",";	
				}
			}
		}else if(start > finish){
			for(int i=start ; i >= finish; i--){
				tmpStr += i.ToString();
				if(i > finish){
					tmpStr += ",";	
				}
			}
		}
		return tmpStr;
	}

	// 특정한 문자열에서 원하는 위치의 문자를 리턴한다.
	public static string GetItemPos(string pstr, int pos)
	{
		// Collects characters until a comma. At a comma it returns the collected text once pidx
		// has reached pos; otherwise it clears the text and moves on. For "a,b,c", pos 2 returns
		// "b", and pos 0 or 1 both return "a".
		string tmpStr = string.Empty;
		int		pidx = 1;
		int		len = pstr.Length, i = 0;
		while (i < len)
		{
			if(pstr.Substring(i, 1) == ",")
			{
				if(pidx >= pos)	return tmpStr; 
				tmpStr = string.Empty;
				pidx++;
			}else{
				tmpStr += pstr.Substring(i, 1);
			}
			i++;
		}
		// After the loop, tmpStr holds the last item and pidx the item count. The last item is
		// kept when pos is at most one past the count, so for "a,b" pos 3 still gives "b" and pos
		// 4 gives empty.
		if(pidx + 1 < pos )	tmpStr = string.Empty;
		return tmpStr;		
	}
		
	// 문자열에 몇개의 문자가 있는지 확인하다
	public static int GetItemCount(string pstr)
	{
		// An empty string counts as one item, and each comma adds one, so "a,b," counts three.
		int		itemCnt = 1;
		if(pstr == string.Empty){
			return itemCnt;
		}
		int		len = pstr.Length, i = 0;
		while (i < len)
		{
			if (pstr.Substring(i, 1) == ",")	itemCnt++;
			i++;
		}
		return itemCnt;		
	}
	
	// 문자열중에서 무작위로 문자열을 배치한다.
	public static string	RandomItemInString(string pstr)
	{
		int 	tmpVal = 0;
		string 	fromStr = pstr;
		string	toStr = string.Empty;
		int		itemCnt = GetItemCount(pstr);
		// Integer Random.Range leaves out the upper bound, so the outer loop below runs 4 to 8
		// passes.
		int		mixCount = Random.Range(5, 10);
		int		startPos = 1, endPos = itemCnt;
		
		for(int j=1 ; j < mixCount ; j++)
		{
			if(toStr != string.Empty){
				fromStr = toStr;
				toStr = string.Empty;
			}
			
			startPos = 1;
			endPos = itemCnt;
			// Each pass builds a new list from the previous result. At random (Random.Range(1,3)
			// gives 1 or 2) it takes the next item from the front or the next from the back. The
			// cursors reset each pass, so every item is used exactly once. For "1,2,3", picking
			// front, back, front gives "1,3,2".
			for(int i=1 ; i<= itemCnt ; i++)
			{
				tmpVal = Random.Range(1, 3);
				if(tmpVal == 1)
				{
					toStr += GetItemPos(fromStr, startPos);
					startPos ++;
				}else{
					toStr += GetItemPos(fromStr, endPos);
					endPos --;
				}
				if(i < itemCnt)	toStr	+= ",";
			}
		}
		return toStr;
	}	

	// 문자열을 찾아서 몇번째 항목에 있는지 확인한다.
	public static int CheckItem(string stringToFind, string sourceString)
	{
		// Returns the 1-based position of the first exact match, or -1 when there is none or the
		// source is empty.
		if(sourceString == string.Empty)	return -1;
		
		int		itemCnt = GetItemCount(sourceString);
		for(int i=1 ; i <= itemCnt ; i++)
		{
			if(GetItemPos(sourceString, i) == stringToFind){
				return i;
			}
		}
		return -1;
	}

	
	// 항목을 추가한다.
	public static string AddItem(string sourceString, string addString)
	{
		string tmpStr = sourceString;
		// Leaves out the comma when the list is empty, so appending to an empty list gives just
		// the new item. While the result is still empty, the rebuilding helpers drop empty leading
		// items this way.
		if(tmpStr == string.Empty) tmpStr += addString;
		else tmpStr += "," + addString;
		return tmpStr;
	}
	
	// 특정항목 위치에 항목을 추가한다.
	public static string AddItem(string sourceString, string addString, int pos)
	{
		string tmpStr = string.Empty, part =  string.Empty;
		int	cnt = GetItemCount(sourceString);
		// A pos within the count puts addString before the item there, so "a,b,c" with "x" at
		// 2 gives "a,x,b,c". A larger pos or an empty source appends instead.
		if(pos > cnt || sourceString == string.Empty){
			tmpStr = AddItem(sourceString, addString);	
			Debug.Log("item Created!");
		}else{			
			for(int i= 1;i < cnt + 1; i++)
			{
				part = GetItemPos(sourceString, i);
				if(i == pos)
				{
					tmpStr = AddItem(tmpStr, addString);
				}
				tmpStr = AddItem(tmpStr, part);
			}
		}
		return tmpStr;
	}
	// 항목을 한개를 삭제한다.
	public static string CutText(string sourceString, int pos)
	{
		string tmpStr = string.Empty, part = string.Empty;
		int	cnt =GetItemCount(sourceString);
		// Rebuilds the list without the item at pos: "a,b,c" cut at 2 gives "a,c". A pos outside
		// 1..count leaves the list as it was.
		for(int i= 1; i <= cnt; i++)
		{
			part = GetItemPos(sourceString, i); 
			if(i != pos)
			{
				tmpStr = AddItem(tmpStr, part);
			}
		}
		return tmpStr;
	}
	
	// 항목을 POS1의 항목에서 부터 POS2의 항목까지의 항목을 삭제한다.
	public static string CutText(string sourceString, int fromPos, int toPos)
	{
		string tmpStr = string.Empty, part = string.Empty;
		int	cnt =GetItemCount(sourceString);
		for(int i= 1; i <= cnt; i++)
		{
			part = GetItemPos(sourceString, i); 
			// Keeps only items outside the inclusive range, so "a,b,c,d" with 2 and 3 gives "a,d".
			if(i < fromPos || i > toPos)
			{
				tmpStr = AddItem(tmpStr, part);
			}
		}
		return tmpStr;
	}	
	
	// 항목에서 입력된 문자열을 찾아서 그 문자열을 삭제한다.
	public static string CutText(string sourceString, string stringToCut)
	{
		string tmpStr = string.Empty, part = string.Empty;
		int	cnt =GetItemCount(sourceString);
		for(int i= 1; i <= cnt; i++)
		{
			part = GetItemPos(sourceString, i); 
			// Drops every item equal to stringToCut, not just the first.
			if(part != stringToCut)
			{
				tmpStr = AddItem(tmpStr, part);
			}
		}
		return tmpStr;
	}
	
	
	// 항목끼리 Swap한다.
	public static string SwapItem(string sourceString, string oldString, string newString)
	{
		if(sourceString == string.Empty)	return string.Empty;

		int			cnt = GetItemCount(sourceString);
		string		 retStr = string.Empty;
		// isSwaped lets only the first match be replaced, and later matches are dropped, so
		// "a,b,a" with a→x gives "x,b".
		bool		isSwaped = false;
		
		for(int i = 1; i <= cnt; i ++)
		{
			if(GetItemPos(sourceString, i) == oldString){
				if(isSwaped == false){
					retStr = AddItem(retStr, newString);	
					isSwaped = true;
				}
			}else{
				retStr = AddItem(retStr, GetItemPos(sourceString, i));
			}
		}
		return retStr;		
	}

	// 특정항목 위치에 항목을 SWap한다.
	public static string SwapItemByPos(string sourceString, int pos, string swapString)
	{
		if(sourceString == string.Empty)	return string.Empty;
		
		int			cnt = GetItemCount(sourceString);
		string		 retStr = string.Empty;
		// Replaces the item at pos. A pos outside 1..count returns the list unchanged.
		bool		isSwaped = false;
		
		for(int i = 1; i <= cnt; i ++)
		{
			if(i == pos){
				if(isSwaped == false){
					retStr = AddItem(retStr, swapString);	
					isSwaped = true;
				}
			}else{
				retStr = AddItem(retStr, GetItemPos(sourceString, i));
			}
		}
		return retStr;
	}
	
	// 두번째 파라미터를 굳이 역호출 했는지 확인해서 분리한다.
	public static string SortItem(string sourceString, bool inverse)
	{
		int cnt = GetItemCount(sourceString);
		int val1, val2;
		// Compares neighbouring items as integers. Items that fail to parse read as zero. When j+1
		// passes the count, GetItemPos reads the last item again, so that item is compared with
		// itself. When the left value is larger, the two items swap places: item j+1 is read before
		// position j+1 is rewritten.
		for (int i = cnt; i >= 1; i--)
		{
			for (int j = 1; j <= i; j++)
			{
				int.TryParse(GetItemPos(sourceString, j), out val1);
				int.TryParse(GetItemPos(sourceString, j + 1), out val2);
				if(val1 > val2){
					string itemB = GetItemPos(sourceString, j + 1);
					sourceString = SwapItemByPos(sourceString, j + 1, 
						GetItemPos(sourceString, j));
					sourceString = SwapItemByPos(sourceString, j,
						itemB);
				}
			}
		}
		
		// inverse reads positions from the count down, which reverses the final list.
		if(inverse){
			string tmpStr = string.Empty;
			for(int i = cnt; i>= 1; i--){
				tmpStr = AddItem(tmpStr, GetItemPos(sourceString, i));
			}
			sourceString = tmpStr;
		}
		return sourceString;
	}
	
	
	// 다른 문자열도 보조로 소트하는 함수로
	// 문자열을 오름차순으로 정리해준다. ex) 3,2,5,1 -> 1,2,3,5
	// 두번째 파라미터를 굳이 역호출 했는지 확인해서 분리한다.
	public static string SortItem(string sourceString, bool inverse, ref string sortOtherString)
	{
		int cnt = GetItemCount(sourceString);
		int val1, val2;
		// retStr is rewritten at the same positions as sourceString each time, so the companion
		// list follows the first list's reordering.
		string retStr = sortOtherString;
		for (int i = cnt; i >= 1; i--)
		{
			for (int j = 1; j <= i; j++)
			{
				int.TryParse(GetItemPos(sourceString, j), out val1);
				int.TryParse(GetItemPos(sourceString, j + 1), out val2);
				if(val1 > val2){
					string itemB = GetItemPos(sourceString, j + 1);
					sourceString = SwapItemByPos(sourceString, j + 1, 
						GetItemPos(sourceString, j));
					sourceString = SwapItemByPos(sourceString, j,
						itemB);
					string otherB = GetItemPos(retStr, j + 1);
					retStr = SwapItemByPos(retStr, j + 1, 
						GetItemPos(retStr, j));
					retStr = SwapItemByPos(retStr, j,
						otherB);					
				}
			}
		}
		
		if(inverse){
			string tmpStr = string.Empty, tmpStr2 = string.Empty;
			for(int i = cnt; i>= 1; i--){
				tmpStr = AddItem(tmpStr, GetItemPos(sourceString, i));
				tmpStr2 = AddItem(tmpStr2, GetItemPos(retStr, i));
			}
			sourceString = tmpStr;
			sortOtherString = tmpStr2;
		}else{
			sortOtherString = retStr;
		}
		return sourceString;
	}

	// 문자열중에 가장 큰놈을 리턴한다.
	public static int FindGreatest(string sourceString)
	{
	    // Starts from zero, so an empty string or a list of only negative numbers returns 0.
	    int cnt = GetItemCount(sourceString);
		int maxValue = 0, tmpValue = 0;
		
		for(int i = 1; i <= cnt; i++){
			int.TryParse(GetItemPos(sourceString, i), out tmpValue);
			if(tmpValue > maxValue){
				maxValue = tmpValue;
			}
		}
		return maxValue;
	}
	
	
	// 문자열중에 가장 큰놈을 리턴한다.
	// 레퍼런스에 가장 큰놈의 순번을 전달한다.
	public static int FindGreatest(string sourceString, ref int idx)
	{
	    int cnt = GetItemCount(sourceString);
		int maxValue = 0, tmpValue = 0;
		
		for(int i = 1; i <= cnt; i++){
			int.TryParse(GetItemPos(sourceString, i), out tmpValue);
			if(tmpValue > maxValue){
				maxValue = tmpValue;
			}
		}
		
		// The second pass ends on the last position holding the maximum, so "4,9,9" sets idx to 3.
		// If no item equals the result, as with an all-negative list, idx keeps its value.
		for(int i = 1; i <= cnt; i++){
			int.TryParse(GetItemPos(sourceString, i), out tmpValue);
			if(tmpValue == maxValue){
				idx = i;
			}
		}
		return maxValue;
	}


	// 문자열중에 가장 작은놈을 리턴한다.
	public static int FindSmallest(string sourceString)
	{
	    int cnt = GetItemCount(sourceString);
		// An empty string still counts as one item, and that item fails to parse and reads as 0,
		// so the result is 0 rather than int.MaxValue.
		int minValue = int.MaxValue, tmpValue = 0;
		
		for(int i = 1; i <= cnt; i++){
			int.TryParse(GetItemPos(sourceString, i), out tmpValue);
			if(tmpValue < minValue){
				minValue = tmpValue;
			}
		}
		return minValue;
	}
	
	
	// 문자열중에 가장 작은놈을 리턴한다.
	// 레퍼런스에 가장 작은놈의 순번을 전달한다.
	public static int FindSmallest(string sourceString, ref int idx)
	{
	    int cnt = GetItemCount(sourceString);
		int minValue = int.MaxValue, tmpValue = 0;
		
		for(int i = 1; i <= cnt; i++){
			int.TryParse(GetItemPos(sourceString, i), out tmpValue);
			if(tmpValue < minValue){
				minValue = tmpValue;
			}
		}
		
		// As in FindGreatest, idx ends on the last position that holds the minimum.
		for(int i = 1; i <= cnt; i++){
			int.TryParse(GetItemPos(sourceString, i), out tmpValue);
			if(tmpValue == minValue){
				idx = i;
			}
		}
		return minValue;
	}

}
