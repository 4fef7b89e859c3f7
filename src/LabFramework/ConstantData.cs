/*
 * A fixed package folder name, plus a download path that stays empty until set.
 */
namespace LabFramework
{
    public static class ConstantData
    {
        public const string LabObjPackageName = "LabObjPackage";

        public static string LabObjDownLoadPath = "";
    }
}
