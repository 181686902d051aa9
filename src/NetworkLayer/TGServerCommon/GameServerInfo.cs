/*
 * Holds one game server's identity, endpoints, player capacity, ping and version data as public
 * fields. ToString joins the name, id, first two endpoints, player counts and ping with slashes.
 */
using System.Net;

namespace TGServerCommon
{
    public class GameServerInfo
    {
        public long uniqueID;
        public IPEndPoint[] hostInfo;
        public int maxPlayer;
        public int currentPlayer;
        public System.DateTime lastUpdateTime;
        public string gameServerName;
        public bool canConnect;
        public double lastPing;
        public int[] allowClientVer;
        public int gameServerVer;

        public override string ToString()
        {
            // Needs hostInfo to hold at least two endpoints, or the indexing throws.
            return gameServerName + "/" + uniqueID + "/" + hostInfo[0] + "/"
                + hostInfo[1] + "/" + maxPlayer + "/" + currentPlayer + "/"
                + lastPing;
        }
    }
}
