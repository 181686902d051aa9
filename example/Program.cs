/*
 * Builds a GameServerInfo from the six command-line arguments and logs a RegisterHost line for it.
 * Console and debug output are switched on first. It reports an error when the server has no free
 * slots. Fewer than six arguments, or a number that does not parse, throws before anything is
 * logged.
 */
using System.Net;
using TGMasterServer.Common.Log;
using TGServerCommon;

// Registers one game server as a master server's caller would.
// Arguments: name id endpoint1 endpoint2 maxPlayers currentPlayers
public static class Program
{
    public static void Main(string[] args)
    {
        // Set before any log call, because the tests build the day's log file name from
        // servername.
        LogManager.servername = "MasterServer";
        LogManager.IsDebugEnabled = true;
        LogManager.IsWriteLogConsole = true;

        GameServerInfo info = new GameServerInfo
        {
            gameServerName = args[0],
            uniqueID = long.Parse(args[1]),
            hostInfo = new[] { IPEndPoint.Parse(args[2]), IPEndPoint.Parse(args[3]) },
            maxPlayer = int.Parse(args[4]),
            currentPlayer = int.Parse(args[5])
        };

        // Concatenating the enum gives its name, so the line reads like "RegisterHost
        // Alpha/42/...".
        string line = MasterServerMessageType.RegisterHost + " " + info;
        LogManager.WriteLog(line);
        LogManager.DebugFormat("{0}", line);
        // Uses >= so a server at exactly 16/16 is already reported as full.
        if (info.currentPlayer >= info.maxPlayer)
        {
            LogManager.ErrorFormat("{0} is full: {1}/{2}", info.gameServerName, info.currentPlayer, info.maxPlayer);
        }
    }
}
