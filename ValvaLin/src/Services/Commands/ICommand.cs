namespace ValvaLin.Services.Commands
{
  public interface ICommand
  {
    /// <summary>
    /// Takes no cancellation token, unlike ValvaLin.Model.ICommand.
    /// </summary>
    void Execute();
  }
}
