/*
 * Styles WinForms buttons flat with a shared color theme that reacts to the mouse.
 * FlatButtonStyler holds one static Theme, set to the Outlook palette by its static constructor,
 * and a RevertToSystem switch that turns every apply call into a no-op. Applying copies the back
 * colors into FlatAppearance once, then hooks four mouse handlers that read Theme each time they
 * fire to swap the border color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garnero.Client.Common.Controls {
  /// <summary>
  /// A fixed palette given as RGB triples; each override returns its readonly field.
  /// </summary>
  public class OutlookFlatButtonStylerTheme : FlatButtonStylerTheme {
    private readonly Color _borderColor = Color.FromArgb(147, 147, 147);
    private readonly Color _mouseOverBorderColor = Color.FromArgb(146, 192, 224);
    private readonly Color _mouseOverBackColor = Color.FromArgb(205, 230, 247);
    private readonly Color _mouseDownBorderColor = Color.FromArgb(42, 141, 212);
    private readonly Color _mouseDownBackColor = Color.FromArgb(146, 192, 224);

    public override Color BorderColor {
      get { return _borderColor; }
    }
    public override Color MouseOverBorderColor {
      get { return _mouseOverBorderColor; }
    }
    public override Color MouseOverBackColor {
      get { return _mouseOverBackColor; }
    }
    public override Color MouseDownBorderColor {
      get { return _mouseDownBorderColor; }
    }
    public override Color MouseDownBackColor {
      get { return _mouseDownBackColor; }
    }
  }

  public static class FlatButtonStyler {
    /// <summary>
    /// Checked only when a style is applied, so setting it later leaves already styled buttons as
    /// they are.
    /// </summary>
    public static bool RevertToSystem { get; set; }

    public static FlatButtonStylerTheme Theme { get; set; }

    static FlatButtonStyler() {
      Theme = new OutlookFlatButtonStylerTheme();
    }

    /// <summary>
    /// The back colors are copied now, so replacing Theme later changes only the border colors,
    /// which the handlers read on each event.
    /// </summary>
    public static void Apply2013Style(ButtonBase button, int borderSize = 1) {
      if (RevertToSystem) return;

      button.FlatStyle = FlatStyle.Flat;

      button.BackColor = Color.White;
      button.ForeColor = Color.Black;

      button.FlatAppearance.BorderColor = Theme.BorderColor;
      button.FlatAppearance.BorderSize = borderSize;

      button.FlatAppearance.MouseDownBackColor = Theme.MouseDownBackColor;
      button.FlatAppearance.MouseOverBackColor = Theme.MouseOverBackColor;

      button.MouseEnter += ButtonOnMouseEnter;
      button.MouseLeave += ButtonOnMouseLeave;
      button.MouseDown += ButtonOnMouseDown;
      button.MouseUp += ButtonOnMouseUp;
    }

    public static void ApplyBorderless2013Style(this ButtonBase button) {
      Apply2013Style(button, 0);
    }

    private static void ButtonOnMouseEnter(object sender, EventArgs eventArgs) {
      // Only Button is matched, so another ButtonBase such as a CheckBox keeps the border color
      // set when the style was applied.
      var button = sender as Button;
      if(button != null)
        button.FlatAppearance.BorderColor = Theme.MouseOverBorderColor;
    }

    private static void ButtonOnMouseLeave(object sender, EventArgs eventArgs) {
      var button = sender as Button;
      if(button != null)
        button.FlatAppearance.BorderColor = Theme.BorderColor;
    }

    private static void ButtonOnMouseDown(object sender, MouseEventArgs mouseEventArgs) {
      var button = sender as Button;
      if(button != null)
        button.FlatAppearance.BorderColor = Theme.MouseDownBorderColor;
    }

    private static void ButtonOnMouseUp(object sender, MouseEventArgs mouseEventArgs) {
      var button = sender as Button;
      if (button != null)
        button.FlatAppearance.BorderColor = Theme.BorderColor;
    }

    public static void Apply2013Style(params ButtonBase[] buttons) {
      // With a single argument, the call below binds to the one-button overload in normal form
      // rather than to this params form, so each button gets a border size of 1.
      foreach(var button in buttons)
        Apply2013Style(button);
    }

    public static void ApplyBorderless2013Style(this ButtonBase[] buttons) {
      foreach (var button in buttons)
        ApplyBorderless2013Style(button);
    }
  }
}
