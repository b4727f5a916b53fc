/*
 * Base type whose default Serialize writes and reads nothing, leaving fields to overrides.
 */
namespace DEngine.Common.GameLogic
{
    public class GameObj
    {
        public virtual void Serialize(BinSerializer serializer)
        {
        }
    }
}
