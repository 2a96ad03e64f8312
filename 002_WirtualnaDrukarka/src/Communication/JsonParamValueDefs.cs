/*
 * Lowercase boolean texts, matched against JSON values such as those read by PrintInfoData.
 */
namespace WirtualnaDrukarka.Communication
{
    public static class JsonParamValueDefs
    {
        public const string STR_BOOL_TRUE = "true";
        public const string STR_BOOL_FALSE = "false";
    }
}
