/*
 * Holds one shop product's identity, display text, prices and purchase limits, and hands each
 * field by reference to a BinSerializer after the GameObj base fields.
 */
namespace DEngine.Common.GameLogic
{
    public class ItemShop : GameObj
    {
        public struct _Item
        {
            public int[] ListItem;
            public int[] ListCount;
        }
        public int ID;
        public string ProductName;
        public int Shop_Kind;
        public int Silver;
        public float Gold;
        public string Atlas;
        public string AtlasNum;
        public string Desc;
        public _Item ShopItem;
        public int BuyLimit;
        public int ShowBuy;
        public int RequireLevelVip;
        public override void Serialize(BinSerializer serializer)
        {
            base.Serialize(serializer);

            serializer.Serialize(ref ID);
            serializer.Serialize(ref ProductName);
            serializer.Serialize(ref Shop_Kind);
            serializer.Serialize(ref Atlas);
            serializer.Serialize(ref AtlasNum);
            // The serializer sees fields in this call order, not declaration order:
            // RequireLevelVip and Desc come before Gold, and Gold comes before Silver.
            serializer.Serialize(ref RequireLevelVip);
            serializer.Serialize(ref Desc);
            serializer.Serialize(ref Gold);
            serializer.Serialize(ref Silver);
            serializer.Serialize(ref BuyLimit);
            serializer.Serialize(ref ShowBuy);
            // The nested struct goes last, through SerializeEx rather than Serialize.
            serializer.SerializeEx(ref ShopItem);

        }
    }
}
