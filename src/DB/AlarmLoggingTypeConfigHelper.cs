/*
 * Resolves once which backend alarm records are logged to. The constructor reads the
 * AlarmLoggingType setting through ApplicationConfigHelper and keeps it only if Enum.TryParse
 * accepts it. An empty or unparseable value leaves SQLiteLevelDB, and GetAlarmLoggingType returns
 * the stored value.
 */
using ZalteVex.Utility;
using System;

namespace ZalteVex.Model.DB
{
    public class AlarmLoggingTypeConfigHelper
    {
        public static AlarmLoggingTypeConfigHelper Instance = new AlarmLoggingTypeConfigHelper();

        private AlarmLoggingTypeEnum AlarmLoggingType = AlarmLoggingTypeEnum.SQLiteLevelDB;
        private AlarmLoggingTypeConfigHelper()
        {
            var type = ApplicationConfigHelper.GetValueByKey("AlarmLoggingType");
            if (!string.IsNullOrEmpty(type))
            {
                AlarmLoggingTypeEnum temp = AlarmLoggingTypeEnum.SQLiteLevelDB;
                if (Enum.TryParse<AlarmLoggingTypeEnum>(type, out temp))
                    AlarmLoggingType = temp;
            }
        }

        public AlarmLoggingTypeEnum GetAlarmLoggingType()
        {
            return AlarmLoggingType;
        }
    }
}
