/*
 * Checks that the two social buttons size themselves by Compact, paint a design-mode image and
 * carry 16x16 toolbox bitmaps. Each test hosts its control on a shown Form through Host and
 * disposes that form when done. Compact is checked both when it is switched while the control is
 * hosted and when it is set before hosting.
 */
using System;
using System.ComponentModel;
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
      // Pumps pending messages so the shown form finishes creating handles and laying out before
      // the caller reads Size.
      Application.DoEvents();
      // Callers dispose the returned form, which also disposes the control it hosts.
      return form;
    }

    [Fact]
    public void FacebookLikeButtonSizesItselfByCompact() {
      var button = new FacebookLikeButton { ThingUrl = Url };
      using (Host(button)) {
        Assert.Equal(new Size(85, 62), button.Size);
        // Switching Compact while hosted must resize at once, and switching back must restore the
        // tall size.
        button.Compact = true;
        Assert.Equal(new Size(110, 20), button.Size);
        button.Compact = false;
        Assert.Equal(new Size(85, 62), button.Size);
      }
      // Compact set in the initializer, before any handle exists, must give the same size as
      // switching it later.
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

    /// <summary>
    /// A site that puts its component in design mode, as the Windows Forms designer does.
    /// </summary>
    class DesignSite : ISite {
      public IComponent Component { get; set; }
      public IContainer Container { get { return null; } }
      /// <summary>
      /// Returning true makes the control's DesignMode property true once this site is assigned.
      /// </summary>
      public bool DesignMode { get { return true; } }
      public string Name { get; set; }
      public object GetService(Type serviceType) { return null; }
    }

    [Fact]
    public void DesignModePaintsToolboxBitmapCentred() {
      foreach (var button in new Control[] { new FacebookLikeButton(), new FlattrButton() }) {
        // The site is assigned before hosting so the control is already in design mode when it
        // first paints.
        button.Site = new DesignSite { Component = button };
        using (Host(button))
        using (var bitmap = new Bitmap(button.Width, button.Height)) {
          button.DrawToBitmap(bitmap, new Rectangle(Point.Empty, button.Size));
          // The centre pixel must be white while the top-left corner keeps the control's back
          // colour.
          Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(button.Width / 2, button.Height / 2).ToArgb());
          Assert.Equal(button.BackColor.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
        }
      }
    }

    [Fact]
    public void ToolboxBitmapsAreEmbedded() {
      foreach (var type in new[] { typeof(FacebookLikeButton), typeof(FlattrButton) }) {
        var attribute = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmapAttribute)];
        Assert.Equal(new Size(16, 16), attribute.GetImage(type).Size);
      }
    }
  }
}
