using System;
using ZalsaRix.Controls.Panel;
using Xunit;

namespace Jalnolio.Tests
{
    public class PanelBoxTests
    {
        [Fact]
        public void SelectionFollowsAddInsertRemoveAndIndex()
        {
            using (var box = new PanelBox())
            {
                int changes = 0;
                box.SelectionChanged += (sender, e) => changes++;
                SuperPanel first = new SuperPanel(), second = new SuperPanel(), third = new SuperPanel();

                Assert.Equal(-1, box.SelectedIndex);
                // Each added panel is selected in turn, so two adds raise two changes and the last
                // one added stays selected.
                box.Panels.AddRange(new[] { first, second });
                Assert.Same(second, box.SelectedPanel);
                Assert.Equal(2, changes);

                // An inserted panel is selected and shown, and the one selected before is hidden.
                box.Panels.Insert(0, third);
                Assert.Equal(0, box.SelectedIndex);
                Assert.True(third.Visible);
                Assert.False(second.Visible);

                box.SelectedIndex = 2;
                Assert.Same(second, box.SelectedPanel);
                box.SelectedPanel = first;
                Assert.Equal(1, box.SelectedIndex);
                // A panel that is not in the box is ignored, and the selection stays as it was.
                box.SelectedPanel = new SuperPanel();
                Assert.Same(first, box.SelectedPanel);
                Assert.Throws<ArgumentOutOfRangeException>(() => box.SelectedIndex = 3);

                // Removing the selected panel selects the one now at its index, or the last panel.
                // Changes reach 7: 2 adds, 1 insert, 2 sets and 2 removals.
                box.Panels.Remove(first);
                Assert.Same(second, box.SelectedPanel);
                box.Panels.Remove(second);
                Assert.Same(third, box.SelectedPanel);
                Assert.Equal(7, changes);

                // -1 clears the selection and hides the panel.
                box.SelectedIndex = -1;
                Assert.Null(box.SelectedPanel);
                Assert.False(third.Visible);
                box.SelectedIndex = 0;
                // Removing the only panel leaves nothing selected, and the panel stays hidden.
                box.Panels.Remove(third);
                Assert.Null(box.SelectedPanel);
                Assert.False(third.Visible);
            }
        }
    }
}
