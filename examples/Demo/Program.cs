using System;
using System.Windows.Forms;
using SocialControls;

namespace Demo {
  static class Program {
    /// <summary>
    /// Shows both buttons for the URL given as the first argument; a second argument "compact"
    /// makes them compact.
    /// </summary>
    [STAThread]
    static void Main(string[] args) {
      var url = args.Length > 0 ? args[0] : string.Empty;
      var compact = args.Length > 1 && args[1] == "compact";
      var form = new Form { Text = "SocialControls demo" };
      var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
      panel.Controls.Add(new FacebookLikeButton { ThingUrl = url, Compact = compact });
      panel.Controls.Add(new FlattrButton { ThingUrl = url, Compact = compact });
      form.Controls.Add(panel);
      Application.Run(form);
    }
  }
}
