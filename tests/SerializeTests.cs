/*
 * Checks that objects written back-to-back into one stream read back equal and in order, and that
 * ItemShop's bytes start with its ID and name.
 */
using System.IO;
using DEngine.Common.GameLogic;
using Xunit;

public class SerializeTests
{
    static byte[] Write(params GameObj[] objects)
    {
        var stream = new MemoryStream();
        var serializer = new BinSerializer(new BinaryWriter(stream));
        foreach (var obj in objects) obj.Serialize(serializer);
        return stream.ToArray();
    }

    static ItemShop Shop(int id) => new ItemShop
    {
        ID = id, ProductName = "Sword", Shop_Kind = 2, Silver = 300, Gold = 1.5f, Atlas = "ui",
        AtlasNum = "07", Desc = "sharp", BuyLimit = 3, ShowBuy = 1, RequireLevelVip = 4,
        ShopItem = new ItemShop._Item { ListItem = new[] { 10, 20, 30 }, ListCount = new[] { 1, 2, 500 } }
    };

    [Fact]
    public void ItemShopRoundTripsInOrder()
    {
        var bytes = Write(Shop(7), Shop(8));
        // 7 is the ID in one 7-bit byte, 5 is the UTF-8 byte count of the name, then come its five
        // bytes.
        byte[] start = [7, 5, .. "Sword"u8];
        Assert.Equal(start, bytes[..7]);
        var serializer = new BinSerializer(new BinaryReader(new MemoryStream(bytes)));
        // One serializer reads both shops, so each Serialize must consume exactly its own bytes.
        foreach (var id in new[] { 7, 8 })
        {
            var read = new ItemShop();
            read.Serialize(serializer);
            Assert.Equivalent(Shop(id), read, strict: true);
        }
    }

    [Fact]
    public void LogUserRoundTrips()
    {
        var log = new LogUser();
        log.Base.idLog = 5;
        log.Base.content = "won";
        log.Base.arena = 2;
        // Clearing Base means that matching values can only come from the stream.
        var read = new LogUser { Base = default };
        read.Serialize(new BinSerializer(new BinaryReader(new MemoryStream(Write(log)))));
        Assert.Equivalent(log, read, strict: true);
    }
}
