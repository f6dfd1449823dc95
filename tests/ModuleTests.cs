/*
 * Checks the comma-separated string helpers of Module and ButtonMaxiSupport, using a Module added
 * to a bare GameObject. Positions are 1-based and clamp at the first item. Edits return new
 * strings. Numeric items sort and compare by value rather than by text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ModuleTests
{
	static Module M()
	{
		return new GameObject("module").AddComponent<Module>();
	}

	[Fact]
	public void ItemsAreReadByOneBasedPosition()
	{
		using (new GameRun())
		{
			Module m = M();
			// Position 0 clamps to the first item and 4 to the last, but 5 gives an empty string.
			Assert.Equal("20", m.GetItemPos("10,20,30", 2));
			Assert.Equal("10", m.GetItemPos("10,20,30", 0));
			Assert.Equal("30", m.GetItemPos("10,20,30", 4));
			Assert.Equal("", m.GetItemPos("10,20,30", 5));
			// Empty items count, and an empty string counts as one item.
			Assert.Equal(3, m.GetItemCount("a,,b"));
			Assert.Equal(1, m.GetItemCount(""));
			// CheckItem returns the first 1-based match, and no match gives -1.
			Assert.Equal(2, m.CheckItem("b", "a,b,b"));
			Assert.Equal(-1, m.CheckItem("", ""));
			// CreateSequensialNumber(3, 1) counts down from 3 to 1.
			Assert.Equal("3,2,1", m.CreateSequensialNumber(3, 1));
		}
	}

	[Fact]
	public void EditsBuildNewLists()
	{
		using (new GameRun())
		{
			Module m = M();
			Assert.Equal("a,x,b,c", m.AddItem("a,b,c", "x", 2));
			Assert.Equal("a,x,b,c", ButtonMaxiSupport.AddItem("a,b,c", "x", 2));
			// A position past the end appends the item.
			Assert.Equal("a,b,c,x", m.AddItem("a,b,c", "x", 9));
			Assert.Equal("a,c", m.CutText("a,b,c", 2));
			// The two-number form removes items 2 through 3, and the string form removes every
			// match.
			Assert.Equal("a,d", m.CutText("a,b,c,d", 2, 3));
			Assert.Equal("a,c", m.CutText("a,b,c,b", "b"));
			Assert.Equal("a,y,b", m.SwapItem("a,x,b,x", "x", "y"));
			Assert.Equal("a,z,c", m.SwapItemByPos("a,b,c", 2, "z"));
		}
	}

	[Fact]
	public void NumbersSortAndCompareByValue()
	{
		using (new GameRun())
		{
			Module m = M();
			// 2,10,33 is numeric order; text order would put 10 first.
			Assert.Equal("2,10,33", m.SortItem("10,33,2", false));
			Assert.Equal("33,10,2", m.SortItem("10,33,2", true));
			int idx = 0;
			// The value is returned and idx is set to its 1-based position: 33 at 2, then 2 at 3.
			Assert.Equal(33, m.FindGreatest("10,33,2", ref idx));
			Assert.Equal(2, idx);
			Assert.Equal(2, m.FindSmallest("10,33,2", ref idx));
			Assert.Equal(3, idx);
			string shuffled = m.RandomItemInString("a,b,c,d");
			Assert.Equal(new[] { "a", "b", "c", "d" }, shuffled.Split(',').OrderBy(x => x));
			string names = "ten,thirty-three,two";
			// The ref list is reordered in step with the sorted numbers.
			m.SortItem("10,33,2", false, ref names);
			Assert.Equal("two,ten,thirty-three", names);
			Assert.Equal("1,2,3,5", ButtonMaxiSupport.SortItem("3,2,5,1", false));
			string symbols = "c,b,e,a";
			Assert.Equal("5,3,2,1", ButtonMaxiSupport.SortItem("3,2,5,1", true, ref symbols));
			Assert.Equal("e,c,b,a", symbols);
		}
	}
}
