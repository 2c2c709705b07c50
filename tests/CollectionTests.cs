/*
 * Tests the rule-bearing collections. CollectionEx is covered for its duplicate actions (keep,
 * overwrite, refuse), its maximum count and insertion at the head. LanguageList keeps the first
 * value for a key, and ProjectTypeCollection looks types up by file extension.
 * ProjectPropertyCollection refuses paths that differ only in case, and PropertyItemCollection
 * joins names and values into one text. A shared helper turns any enumeration of strings into an
 * array for comparison.
 */
using System;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 9: collections with rules, language lists, project types and properties, property text.
	/// </summary>
	public class CollectionTests
	{
		#region CollectionEx

		[Fact]
		public void DuplicationActionsAddOverwriteOrRefuse()
		{
			// With the default action a duplicate is added, so "a" is counted twice. Null is
			// refused and returns false.
			CollectionEx<string> oAdd = new CollectionEx<string>();
			Assert.True(oAdd.Add("a"));
			Assert.True(oAdd.Add("a"));
			Assert.False(oAdd.Add(null));
			Assert.Equal(2, oAdd.Count);

			// OverWrite reports success for the duplicate, but the count stays at 1.
			CollectionEx<string> oOverWrite = new CollectionEx<string>(CollectionEx<string>.EnumDuplicationAction.OverWrite);
			oOverWrite.Add("a");
			Assert.True(oOverWrite.Add("a"));
			Assert.Single(oOverWrite);

			CollectionEx<string> oNotAdd = new CollectionEx<string>(CollectionEx<string>.EnumDuplicationAction.NotAdd);
			oNotAdd.Add("a");
			Assert.False(oNotAdd.Add("a"));
			Assert.Single(oNotAdd);
		}

		[Fact]
		public void MaximumCountRefusesNewItems()
		{
			// At the maximum of 2, a new "c" is refused, but re-adding "b" is still accepted as an
			// overwrite. oOther has a maximum of 3: the first AddRange adds a and b, and the
			// second adds one more "a" before the list is full, giving 3.
			CollectionEx<string> oList = new CollectionEx<string>(CollectionEx<string>.EnumDuplicationAction.OverWrite, 2);
			oList.Add("a");
			oList.Add("b");
			Assert.False(oList.Add("c"));
			Assert.True(oList.Add("b"));
			CollectionEx<string> oOther = new CollectionEx<string>(3);
			oOther.AddRange(oList);
			oOther.AddRange(oList);
			Assert.Equal(3, oOther.Count);
		}

		[Fact]
		public void AddHeadKeepsNewestFirstWithinTheMaximum()
		{
			CollectionEx<string> oList = new CollectionEx<string>(CollectionEx<string>.EnumDuplicationAction.NotAdd, 3);
			// AddHead inserts at the front and drops from the end past the maximum. The trace is
			// c, then b,c, then a,b,c, then d,a,b,c trimmed to d,a,b.
			oList.AddHead("c");
			oList.AddHead("b");
			oList.AddHead("a");
			oList.AddHead("d");
			Assert.Equal("d,a,b", String.Join(",", ToArray(oList)));
			// With NotAdd, an existing "b" is moved to the front rather than refused, so d,a,b
			// becomes b,d,a.
			oList.AddHead("b");
			Assert.Equal("b,d,a", String.Join(",", ToArray(oList)));

			// The default action keeps duplicates at the head as well.
			CollectionEx<string> oHistory = new CollectionEx<string>(2);
			oHistory.AddHead("a");
			oHistory.AddHead("a");
			Assert.Equal("a,a", String.Join(",", ToArray(oHistory)));
		}

		#endregion

		[Fact]
		public void LanguageListKeepsTheFirstValue()
		{
			LanguageList<string> oList = new LanguageList<string>();
			// The first value stored under a key wins, and a null key is refused. A missing key or
			// a null key returns the given default.
			Assert.True(oList.AddEx("ja", "日本語"));
			Assert.False(oList.AddEx("ja", "other"));
			Assert.False(oList.AddEx(null, "none"));
			Assert.Equal("日本語", oList.GetItem("ja", ""));
			Assert.Equal("?", oList.GetItem("en", "?"));
			Assert.Equal("?", oList.GetItem(null, "?"));
		}

		[Fact]
		public void ProjectTypesAreFoundByExtensionInAnyCase()
		{
			ProjectTypeCollection oTypes = new ProjectTypeCollection();
			ProjectType oType = new ProjectType(".CPG", "95", "Cascode", "Runtime", true, "");
			oTypes.Add(oType);
			oTypes.Add(new ProjectType(".prj", "96", "Cascode", "Runtime", false, ""));
			oTypes.Add(new ProjectType(".doc", "97", "Document", "Docs", false, ""));

			// A full path is matched by its extension, so ".cpg" finds ".CPG" regardless of case.
			// Another extension or null gives null.
			Assert.Same(oType, oTypes.GetItem(@"C:\work\Line1.cpg"));
			Assert.Null(oTypes.GetItem("Line1.txt"));
			Assert.Null(oTypes.GetItem(null));
			Assert.True(oTypes.ContainsKey(new ProjectType(".cpg", "", "", "", false, "")));
			Assert.False(oTypes.ContainsKey(null));
			// "Runtime" is shared by two types but listed once, in the order the types were added.
			Assert.Equal(new string[] { "Runtime", "Docs" }, ToArray(oTypes.SubFolder));
			Assert.True(oType.Equals(".cpg"));
			// ".Prj" throws because ".prj" is already present when case is ignored.
			Assert.Throws<ArgumentException>(delegate { oTypes.Add(new ProjectType(".Prj", "", "", "", false, "")); });
		}

		[Fact]
		public void ProjectPropertiesRefuseAPathDifferingOnlyInCase()
		{
			ProjectPropertyCollection oProperties = new ProjectPropertyCollection();
			// The second path differs only in case and is refused. AddRange skips it too, so the
			// first entry's IsOpened value of true stays, and the indexer finds that entry by a
			// lower-case path.
			Assert.True(oProperties.Add(new ProjectProperty(@"C:\A.prj", true, DateTime.Now, DateTime.Now, null)));
			Assert.False(oProperties.Add(new ProjectProperty(@"c:\a.PRJ", false, DateTime.Now, DateTime.Now, null)));
			ProjectPropertyCollection oOther = new ProjectPropertyCollection();
			oOther.Add(new ProjectProperty(@"c:\a.prj", false, DateTime.Now, DateTime.Now, null));
			oOther.Add(new ProjectProperty(@"C:\B.prj", false, DateTime.Now, DateTime.Now, null));
			oProperties.AddRange(oOther);
			Assert.Equal(2, oProperties.Count);
			Assert.True(oProperties[@"c:\a.prj"].IsOpened);
		}

		[Fact]
		public void PropertyTextJoinsNamesAndValues()
		{
			PropertyItemCollection oItems = new PropertyItemCollection();
			// An empty collection gives "". A name with a value gives "Name:Value", an empty value
			// leaves only the name, and an empty name leaves only the value, all joined by ", ".
			Assert.Equal("", oItems.Text);
			oItems.Add(new PropertyItem("Model", "F3SP66-4S"));
			oItems.Add(new PropertyItem("Online", ""));
			oItems.Add(new PropertyItem("", "ON"));
			Assert.Equal("Model:F3SP66-4S, Online, ON", oItems.Text);
		}

		private static string[] ToArray(System.Collections.IEnumerable oItems)
		{
			System.Collections.Generic.List<string> sList = new System.Collections.Generic.List<string>();
			foreach (string sItem in oItems)
			{
				sList.Add(sItem);
			}
			return sList.ToArray();
		}
	}
}
