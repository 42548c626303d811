/*
 * Shows a Flattr button page in a docked WebBrowser, following the same flow as the like control.
 * The ThingUrl and Compact setters call updateBtn, which resizes the control, hides the browser
 * and navigates, and the Load handler makes the first call. DocumentCompleted then restyles the
 * page and shows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SocialControls {
  [ToolboxBitmap(typeof(FlattrButton), "Flattr16.bmp")]
  public partial class FlattrButton : UserControl {
    private string thingUrl = string.Empty;
    private bool compact = false;

    [Bindable(true), Description("Thing URL")]
    [Category("Flattr"), DefaultValue("")]
    [Browsable(true)]
    public string ThingUrl {
      get {
        return thingUrl;
      }
      set {
        // Returning on an equal value keeps the page from reloading.
        if (thingUrl == value)
          return;
        thingUrl = value;
        updateBtn();
      }
    }

    [Bindable(true), Description("Compact Button")]
    [Category("Flattr"), DefaultValue(false)]
    [Browsable(true)]
    public bool Compact {
      get {
        return compact;
      }
      set {
        if (compact == value)
          return;
        compact = value;
        updateBtn();
      }
    }

    public FlattrButton() {
      InitializeComponent();
    }

    private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
      var browser = (WebBrowser)sender;
      // Documents whose URL has no port (Uri.Port of -1), such as about:blank, are left hidden and
      // unstyled.
      if (browser.Document.Url.Port == -1)
        return;
      //remove the margins around the image by changing the style of the body tag
      var bg = BackColor;
      var style = new StringBuilder("background-color:rgb(");
      style.Append(bg.R);
      style.Append(',');
      style.Append(bg.G);
      style.Append(',');
      style.Append(bg.B);
      style.Append("); cursor:pointer;");
      //enable cursor on the iframe too
      browser.Document.Body.Style = style.ToString();
      browser.Document.BackColor = bg;
      // Appending to each element's existing style keeps its rules and adds a pointer cursor, so
      // the hand cursor shows over nested content as well as the body.
      foreach (HtmlElement element in browser.Document.Body.All) {
        element.Style = element.Style + ";cursor:pointer;";
      }
      webBrowser.Show();
    }

    private void updateBtn() {
      // Nothing happens before the handle exists; FlattrButton_Load calls this again so earlier
      // property sets are applied.
      if (!this.IsHandleCreated)
        return;
      //change the size, hide the browser
      Size = compact ? new Size(109, 20) : new Size(55, 62);
      webBrowser.Hide();
      if (string.IsNullOrEmpty(thingUrl))
        return;
      //prepare the url;
      var url = new StringBuilder("http://api.flattr.com/button/view/?url=");
      // The address is escaped so its own ? and & characters do not split this query string; a
      // space, for example, becomes %20.
      url.Append(Uri.EscapeDataString(thingUrl));
      if (compact)
        url.Append("&button=compact");
      //navigate!
      webBrowser.Navigate(url.ToString());
    }

    private void FlattrButton_Load(object sender, EventArgs e) {
      updateBtn();
    }

    /// <summary>
    /// Shared by all instances and loaded once on the first design-time paint.
    /// </summary>
    static Image bgImage;

    protected override void OnPaintBackground(PaintEventArgs e) {
      base.OnPaintBackground(e);
      if (DesignMode) {
        if (bgImage == null)
          bgImage = ToolboxBitmapAttribute.GetImageFromResource(typeof(FacebookLikeButton), "Flattr16.bmp", false);

        // The icon is centred by halving the size difference between control and image.
        var pos = (Point)(Size - bgImage.Size);
        pos.X /= 2;
        pos.Y /= 2;
        e.Graphics.DrawImage(bgImage, pos);
      }
    }
  }
}
