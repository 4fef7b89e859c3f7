using LabFramework;
using RalvoRo;
using System;

namespace LabPlayer.Example
{
    /// <summary>
    /// Does the engine's part for the scripts: starts the singleton, sets the package folder and
    /// hands on the command line that PowerPoint gave.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            LuaCallBack callBack = LuaCallBack.Instance;
            LuaCallBack.InitLabObjDownLoadPath();
            if (!PptConnection.Analysis(string.Join(" ", args)))
            {
                Console.WriteLine("No ##LabPlayer command line.");
                return 1;
            }
            callBack.LoadLabByPath(PptConnection.GetLoadLabPath(), (key, labObj) => { });
            Console.WriteLine("LabPath: " + callBack.GetLabFilePath());
            Console.WriteLine("FullScreen: " + PptConnection.CheckFullScreen());
            Console.WriteLine("PreView: " + AppConfig.Instance.AppIsPreView);
            Console.WriteLine("Teacher: " + PptConnection.CheckteacherUser());
            Console.WriteLine("ParentHWND: " + PptConnection.GetParentHWND());
            Console.WriteLine("LabObjPackagePath: " + ConstantData.LabObjDownLoadPath);
            return 0;
        }
    }
}
