/*
 * Exposes a single-instance WCF service that maps the action string to a command, builds it with
 * Session and data, and executes it. Unknown actions do nothing, and the reply is null either way.
 * Because one instance serves every call, _command and Session are shared across calls.
 */
using System.ServiceModel;
using ValvaLin.Services.Commands;

namespace ValvaLin.Services
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class CommandService : ICommandService
    {
        private ICommand _command;
        

        public string SendCommand(string action, string data)
        {
            switch (action)
            {
                case "addtofavourites":

                    _command = new AddToFavouriteCommand(Session, data);
                    _command.Execute();

                    break;

                case "openfolder":

                    _command = new OpenFolderCommand(Session, data);
                    _command.Execute();

                    break;
            }

            return null;
        }

        public Garnero.Services.ContextStore.ILorviniaSession Session { get; set; }
    }
}
