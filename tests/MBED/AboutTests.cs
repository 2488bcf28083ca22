/*
 * Builds AboutUserControl from three version lines and an image resource name, shows it in a form,
 * and checks the tree it builds and the picture it loads.
 */
namespace Obmemex.Tests.MBED
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Obmemex.MBED.About;
    using Xunit;

    public class AboutTests
    {
        [Fact]
        public void VersionTextBuildsTheTree()
        {
            // "Version:" becomes a top node with "\n" appended. "+V1.0" starts a second top node
            // without its '+'. "* fix" becomes a child of V1.0 without its "* ". That gives two
            // top nodes in all.
            var oControl = new AboutUserControl { TextVersion = new List<string> { "Version:", "+V1.0", "* fix" }, ImageResourcesName = "paypal_donate_button" };
            using (var oForm = new Form())
            {
                oForm.Controls.Add(oControl);
                oForm.Show();
                var oTree = (TreeView)oControl.Controls.Find("treeView1", true)[0];

                Assert.Equal(2, oTree.Nodes.Count);
                Assert.Equal("Version:\n", oTree.Nodes[0].Text);
                Assert.Equal("V1.0", oTree.Nodes[1].Text);
                Assert.Equal("fix", oTree.Nodes[1].Nodes[0].Text);
                // The picture is loaded from the resource named in ImageResourcesName.
                Assert.NotNull(((PictureBox)oControl.Controls.Find("pictureBox1", true)[0]).Image);
            }
        }
    }
}
