/*
 * Holds one battle log record in a LogBase struct, which is serialized in one SerializeEx call
 * after the GameObj base fields.
 */
namespace DEngine.Common.GameLogic
{
    //日志战斗
    public class LogUser : GameObj
    {
        public struct LogBase
        {
            public int idLog;
            public int resultBattle;
            public string content;
            public string nicksend;
            public string dateTime;
            public int idUser;  
            public int status;
            public int arena;
            public int mode;
        }

        public LogBase Base;

        /// <summary>
        /// Sets the three string fields to the same fixed text so they are not null, while the
        /// numeric fields stay zero.
        /// </summary>
        public LogUser()
        {
            Base.content = "text";
            Base.nicksend = "text";
            Base.dateTime = "text";
        }

        public override void Serialize(BinSerializer serializer)
        {
            base.Serialize(serializer);
            serializer.SerializeEx<LogBase>(ref Base);
           
        }
    }
}
