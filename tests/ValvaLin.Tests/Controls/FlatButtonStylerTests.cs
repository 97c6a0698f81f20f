/*
 * Checks on the UI thread that FlatButtonStyler gives a button the flat look and colours of
 * FlatButtonStyler.Theme, that the border colour follows the mouse entering, pressing and leaving,
 * and that the borderless variant has no border. It also checks that, with RevertToSystem set, a
 * styled button keeps the standard look and ignores hover. Mouse events are raised by calling
 * Control's non-public On... methods through reflection, so no real input is needed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using ValvaLin.Tests.Jobs;
using Xunit;

namespace ValvaLin.Tests.Controls {
  public class FlatButtonStylerTests {
    /// <summary>
    /// Invokes a non-public Control method such as OnMouseEnter by name, so the handlers attached
    /// to the matching event run as for real input.
    /// </summary>
    static void Raise(Control c, string name, EventArgs e) {
      typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
    }

    [Fact]
    public void StyledButtonTakesTheThemeColoursAndFollowsTheMouse() {
      UiThread.Run(() => {
        var theme = FlatButtonStyler.Theme;
        var button = new Button();
        FlatButtonStyler.Apply2013Style(button);

        Assert.Equal(FlatStyle.Flat, button.FlatStyle);
        Assert.Equal(1, button.FlatAppearance.BorderSize);
        Assert.Equal(theme.BorderColor, button.FlatAppearance.BorderColor);
        Assert.Equal(theme.MouseOverBackColor, button.FlatAppearance.MouseOverBackColor);
        Assert.Equal(theme.MouseDownBackColor, button.FlatAppearance.MouseDownBackColor);

        var press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        Raise(button, "OnMouseEnter", EventArgs.Empty);
        Assert.Equal(theme.MouseOverBorderColor, button.FlatAppearance.BorderColor);
        Raise(button, "OnMouseDown", press);
        Assert.Equal(theme.MouseDownBorderColor, button.FlatAppearance.BorderColor);
        Raise(button, "OnMouseUp", press);
        // After the press is released and the mouse leaves, the border must be back at the theme's
        // resting colour.
        Raise(button, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(theme.BorderColor, button.FlatAppearance.BorderColor);

        var borderless = new Button();
        borderless.ApplyBorderless2013Style();
        Assert.Equal(0, borderless.FlatAppearance.BorderSize);

        // RevertToSystem is static and shared by the process, so the finally resets it and later
        // tests get the flat style again.
        FlatButtonStyler.RevertToSystem = true;
        try {
          var system = new Button();
          FlatButtonStyler.Apply2013Style(system);
          Assert.Equal(FlatStyle.Standard, system.FlatStyle);
          Raise(system, "OnMouseEnter", EventArgs.Empty);
          Assert.NotEqual(theme.MouseOverBorderColor, system.FlatAppearance.BorderColor);
        } finally {
          FlatButtonStyler.RevertToSystem = false;
        }
      });
    }
  }
}
