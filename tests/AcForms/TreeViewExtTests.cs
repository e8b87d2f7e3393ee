using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Bus.Tests.AcForms
{
    /// <summary>
    /// The AdminConsole's device tree finds its nodes by key; a removed node leaves its key free.
    /// </summary>
    public class TreeViewExtTests
    {
        [Fact]
        public void RemovedNodeIsGoneAndItsKeyCanBeAddedAgain()
        {
            using (TreeViewExt tree = new TreeViewExt())
            {
                TreeNodeExt node = tree.AddNode("192.168.0.10", "Camera 1");
                Assert.Same(node, tree.GetNode("192.168.0.10"));

                tree.RemoveNode(node);

                Assert.Null(tree.GetNode("192.168.0.10"));
                TreeNodeExt again = tree.AddNode("192.168.0.10", "Camera 1");
                Assert.NotNull(again);
                Assert.Same(again, tree.GetNode("192.168.0.10"));
            }
        }
    }
}
