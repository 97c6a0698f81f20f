/*
 * Declares a service class that has no members.
 */
namespace ValvaLin.Services
{
    public class NotifyService
    {

    }
}
