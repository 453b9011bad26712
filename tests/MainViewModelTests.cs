/*
 * Tests MainViewModel in two ways. One test checks that the constructor builds a tree of MyItem
 * under Root whose names encode each item's position, and that the path a button would set can be
 * followed through it level by level. The other checks that setting CurrentXPath raises
 * PropertyChanged only when the value actually changes.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BreadcrumbTest.Tests
{
    public class MainViewModelTests
    {
        // Checks that each child's name extends namePrefix by its index, and counts the items below.
        private static int CheckBelow(MyItem item, string namePrefix)
        {
            int count = 0;
            for (int i = 0; i < item.AllFields.Count; i++)
            {
                MyItem child = item.AllFields[i];
                Assert.Equal(namePrefix + i, child.XPathName);
                // The prefix grows per level: child "Item 1" makes its third child expected as
                // "Item 1 . 2"; each child adds itself plus its own descendants to the count.
                count += 1 + CheckBelow(child, child.XPathName + " . ");
            }
            return count;
        }

        [Fact]
        public void StartBuildsTheTreeThatTheButtonsPathWalks()
        {
            MainViewModel mvm = new MainViewModel();

            Assert.Equal("Root", mvm.Root.XPathName);
            // 120 is the number of items below Root, not counting Root itself.
            Assert.Equal(120, CheckBelow(mvm.Root, "Item "));

            string[] segments = "Root/Item 1/Item 1 . 2/Item 1 . 2 . 1/Item 1 . 2 . 1 . 0".Split('/');
            MyItem item = mvm.Root;
            foreach (string segment in segments.Skip(1))
            {
                // Single throws if no child or more than one child has this name, so names must be
                // unique among siblings.
                item = item.AllFields.Single(f => f.XPathName == segment);
            }
            Assert.Equal("Item 1 . 2 . 1 . 0", item.XPathName);
            Assert.Empty(item.AllFields);
        }

        [Fact]
        public void SettingCurrentXPathNotifiesOnlyOnChange()
        {
            MainViewModel mvm = new MainViewModel();
            List<string> raised = new List<string>();
            mvm.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            mvm.CurrentXPath = "Root/Item 1";
            // Assigning the same value again must add nothing to raised.
            mvm.CurrentXPath = "Root/Item 1";
            Assert.Equal(new[] { "CurrentXPath" }, raised);

            mvm.CurrentXPath = "Root/Item 2";
            Assert.Equal(new[] { "CurrentXPath", "CurrentXPath" }, raised);
            Assert.Equal("Root/Item 2", mvm.CurrentXPath);
        }
    }
}
