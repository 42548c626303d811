/*
 * Hosts a Facebook like plugin page inside a docked WebBrowser and rebuilds its URL whenever a
 * settings property changes. Each property setter stores its field and calls updateBtn, which
 * resizes the control, hides the browser and navigates to the new URL. The Load handler makes the
 * first such call, once a window handle exists. When the page finishes loading, the
 * DocumentCompleted handler paints its body in the control's BackColor and shows the browser
 * again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.ComponentModel;

namespace SocialControls {
  [ToolboxBitmap(typeof(FacebookLikeButton), "Facebook16.bmp")]
  public partial class FacebookLikeButton : UserControl {
    public enum Verbs {
      Like, Recommend
    }

    public enum ColorSchemes {
      Light, Dark
    }

    /// <summary>
    /// Empty means no button: updateBtn hides the browser and does not navigate.
    /// </summary>
    private string thingUrl = string.Empty;
    private bool compact = false;
    private Verbs verb = Verbs.Like;
    private ColorSchemes colorscheme = ColorSchemes.Light;

    [Bindable(true), Description("Thing URL")]
    [Category("Facebook Like"), DefaultValue("")]
    [Browsable(true)]
    public string ThingUrl {
      get {
        return thingUrl;
      }
      set {
        // Returning on an equal value avoids a needless resize and page reload; setting null
        // stores null, which updateBtn treats like empty.
        if (thingUrl == value)
          return;
        thingUrl = value;
        updateBtn();
      }
    }

    [Bindable(true), Description("Compact Button")]
    [Category("Facebook Like"), DefaultValue(false)]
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

    [Bindable(true), Description("Verb")]
    [Category("Facebook Like"), DefaultValue(Verbs.Like)]
    [Browsable(true)]
    public Verbs Verb {
      get {
        return verb;
      }
      set {
        if (verb == value)
          return;
        verb = value;
        updateBtn();
      }
    }

    [Bindable(true), Description("Verb")]
    [Category("Facebook Like"), DefaultValue(ColorSchemes.Light)]
    [Browsable(true)]
    public ColorSchemes ColorScheme {
      get {
        return colorscheme;
      }
      set {
        if (colorscheme == value)
          return;
        colorscheme = value;
        updateBtn();
      }
    }

    public FacebookLikeButton() {
      InitializeComponent();
    }

    private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
      var browser = (WebBrowser)sender;
      // Uri.Port is -1 for URLs whose scheme has no port, such as about:blank, so only the loaded
      // plugin page is restyled and revealed.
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
      style.Append(");");
      browser.Document.Body.Style = style.ToString();
      browser.Document.BackColor = bg;
      webBrowser.Show();
    }

    private void updateBtn() {
      // Before the handle exists, such as when properties are set during construction or designer
      // load, nothing happens; FacebookLikeButton_Load repeats the call later so those values
      // still take effect.
      if (!this.IsHandleCreated)
        return;
      //change the size, hide the browser
      Size = compact ? new Size(110, 20) : new Size(85, 62);
      // The browser stays hidden until webBrowser_DocumentCompleted shows it, so the page is not
      // seen before its background is restyled.
      webBrowser.Hide();
      if (string.IsNullOrEmpty(thingUrl))
        return;
      //prepare the url;
      var url = new StringBuilder("http://www.facebook.com/plugins/like.php?href=");
      url.Append(Uri.EscapeDataString(thingUrl));
      url.Append(@"&layout=");
      url.Append(compact ? "button_count" : "box_count");
      url.Append(@"&show_faces=false");
      url.Append(@"&width=");
      url.Append(Width);
      url.Append(@"&height=");
      url.Append(Height);
      url.Append(@"&action=");
      // Lowercased enum names give action=like or action=recommend, and likewise colorscheme=light
      // or colorscheme=dark.
      url.Append(verb.ToString().ToLower());
      url.Append(@"&colorscheme=");
      url.Append(colorscheme.ToString().ToLower());
      if (compact)
        url.Append("&button=compact");
      url.Append(@"&locale=");
      // For a UI culture of en-US this appends locale=en_US.
      url.Append(CultureInfo.CurrentUICulture.IetfLanguageTag.Replace('-', '_'));
      //navigate!
      webBrowser.Navigate(url.ToString());
    }

    private void FacebookLikeButton_Load(object sender, EventArgs e) {
      updateBtn();
    }

    /// <summary>
    /// Shared by all instances and loaded on the first design-time paint.
    /// </summary>
    static Image bgImage;

    protected override void OnPaintBackground(PaintEventArgs e) {
      base.OnPaintBackground(e);
      if (DesignMode) {
        if (bgImage == null)
          bgImage = ToolboxBitmapAttribute.GetImageFromResource(typeof(FacebookLikeButton), "Facebook16.bmp", false);

        // The icon is centred by halving the size difference between control and image; an 85x62
        // control with a 16x16 image draws it at (34,23).
        var pos = (Point)(Size - bgImage.Size);
        pos.X /= 2;
        pos.Y /= 2;
        e.Graphics.DrawImage(bgImage, pos);
      }
    }

  }
}
