/*
 * Pins the slash-separated text form of GameServerInfo and the numeric values of the master server
 * message types.
 */
using System.Net;
using TGServerCommon;
using Xunit;

public class TGServerCommonTests
{
    [Fact]
    public void GameServerInfoPrintsNameIdEndpointsPlayersAndPing()
    {
        GameServerInfo info = new GameServerInfo
        {
            gameServerName = "Alpha",
            uniqueID = 42,
            hostInfo = new[] { IPEndPoint.Parse("10.0.0.5:14242"), IPEndPoint.Parse("203.0.113.7:14242") },
            maxPlayer = 16,
            currentPlayer = 3,
            lastPing = 25
        };

        // Fields appear in the order name, id, each endpoint, max players, current players, last
        // ping.
        Assert.Equal("Alpha/42/10.0.0.5:14242/203.0.113.7:14242/16/3/25", info.ToString());
    }

    [Fact]
    public void MessageTypesCarryTheirWireNumbersInOrder()
    {
        // The values must stay 0, 1 and 2, so reordering the enum members breaks these asserts.
        Assert.Equal(0, (int)MasterServerMessageType.RegisterHost);
        Assert.Equal(1, (int)MasterServerMessageType.RequestHostList);
        Assert.Equal(2, (int)MasterServerMessageType.RequestIntroduction);
    }
}
