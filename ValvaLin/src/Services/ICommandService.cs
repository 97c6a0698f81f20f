/*
 * A WCF contract with one operation that sends an action with its data and returns a string.
 */
using System.ServiceModel;
using System.ServiceModel.Description;

namespace ValvaLin.Services
{
  [ServiceContract(Namespace = "http://example.com/Command")]
  public interface ICommandService
  {
    [OperationContract]
    string SendCommand(string action, string data);
  }
}
