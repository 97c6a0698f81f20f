// Stand-in for the Outlook interop assembly: lets the Redemption stand-in reach the store's internals.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Interop.Redemption")]
