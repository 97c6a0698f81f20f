using System.Drawing;

namespace Garnero.Client.Common.Controls {
  /// <summary>
  /// The colours FlatButtonStyler gives a button's border, at rest, under the mouse and pressed,
  /// and the back colours under the mouse and pressed.
  /// </summary>
  public abstract class FlatButtonStylerTheme {
    public abstract Color BorderColor { get; }
    public abstract Color MouseOverBorderColor { get; }
    public abstract Color MouseOverBackColor { get; }
    public abstract Color MouseDownBorderColor { get; }
    public abstract Color MouseDownBackColor { get; }
  }
}
