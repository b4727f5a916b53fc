/*
 * Round-trips one shop through a memory stream, with the same Serialize call first writing and
 * then reading, and prints a few fields.
 */
#:project src/DEngine.Common.csproj
using DEngine.Common.GameLogic;

var shop = new ItemShop
{
    ID = 1, ProductName = "Potion", Shop_Kind = 2, Silver = 150, Gold = 2.5f, Atlas = "items",
    AtlasNum = "03", Desc = "Heals", BuyLimit = 10, ShowBuy = 1, RequireLevelVip = 0,
    ShopItem = new ItemShop._Item { ListItem = new[] { 101, 102 }, ListCount = new[] { 5, 1 } }
};
var stream = new MemoryStream();
shop.Serialize(new BinSerializer(new BinaryWriter(stream)));
// Rewind here, or the reader starts at the end of the written bytes.
stream.Position = 0;
var read = new ItemShop();
read.Serialize(new BinSerializer(new BinaryReader(stream)));
Console.WriteLine($"{read.ID} {read.ProductName}: {read.Silver} silver, {read.Gold} gold, items {string.Join(",", read.ShopItem.ListItem)}");
