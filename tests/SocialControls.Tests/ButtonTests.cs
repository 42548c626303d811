using System.Drawing;
using System.Windows.Forms;
using SocialControls;
using Xunit;

// Windows Forms under Mono is not thread-safe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SocialControls.Tests {
  public class ButtonTests {
    const string Url = "http://example.com/page?a=1&b=2";

    /// <summary>
    /// Hosts the control the way a program does: on a Form that is shown.
    /// </summary>
    static Form Host(Control control) {
      var form = new Form();
      form.Controls.Add(control);
      form.Show();
      Application.DoEvents();
      return form;
    }

    [Fact]
    public void FacebookLikeButtonSizesItselfByCompact() {
      var button = new FacebookLikeButton { ThingUrl = Url };
      using (Host(button)) {
        Assert.Equal(new Size(85, 62), button.Size);
        button.Compact = true;
        Assert.Equal(new Size(110, 20), button.Size);
        button.Compact = false;
        Assert.Equal(new Size(85, 62), button.Size);
      }
      var early = new FacebookLikeButton { ThingUrl = Url, Compact = true };
      using (Host(early))
        Assert.Equal(new Size(110, 20), early.Size);
    }

    [Fact]
    public void FlattrButtonSizesItselfByCompact() {
      var button = new FlattrButton { ThingUrl = Url };
      using (Host(button)) {
        Assert.Equal(new Size(55, 62), button.Size);
        button.Compact = true;
        Assert.Equal(new Size(109, 20), button.Size);
        button.Compact = false;
        Assert.Equal(new Size(55, 62), button.Size);
      }
      var early = new FlattrButton { ThingUrl = Url, Compact = true };
      using (Host(early))
        Assert.Equal(new Size(109, 20), early.Size);
    }
  }
}
