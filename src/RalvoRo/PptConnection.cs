/*
 * Parses the launch command line into static settings that the getter methods read later, so
 * Analysis must run before them. The settings are the full-screen flag, lab path, target user,
 * parent window handle and package path. Keys absent from the JSON keep their earlier value, which
 * starts as 0 or empty.
 */
using LabFramework;
using System;
using UnityEngine;

namespace RalvoRo
{
    public class PptConnection
    {


        static int FullScreen = 0;
        static string LabPath = "";
        static long parentHWND = 0;
        static string TargetUser = "";

        public static bool Analysis(string commandLine)
        {
            U3DUtil.LogAppInfo(commandLine);
            if (string.IsNullOrEmpty(commandLine))
            {
                return false;
            }
            // The last marker wins, and the JSON is everything after it. Example: 'x
            // ##LabPlayer{"FullScreen":1}' gives the json {"FullScreen":1}, since the 11 added to
            // the index is the marker's length.
            int index = commandLine.LastIndexOf("##LabPlayer");
            if (index == -1)
            {
                return false;
            }
            string json = commandLine.Substring(index + 11);
            U3DUtil.PrintDebugData("PptConnection Analysis" + json, "white");
            LitJson.JsonData data = LitJson.JsonMapper.ToObject(json);
            if (data == null)
            {
                return false;
            }
            if (data.ContainsKey("FullScreen"))
            {
                FullScreen = (int)data["FullScreen"];
                // Only 0 marks preview, while CheckFullScreen is true only for 1, so a value such
                // as 2 is neither.
                AppConfig.Instance.AppIsPreView = FullScreen == 0;
            }
            if (data.ContainsKey("LabPath"))
            {
                LabPath = (string)data["LabPath"];

                string dir = System.IO.Path.GetDirectoryName(LabPath);
                // If the named file is missing, the first .lab file in the same folder is used
                // instead; with none found, or no such folder, the missing path is kept.
                if (!System.IO.File.Exists(LabPath) && System.IO.Directory.Exists(dir))
                {
                    string[] labFiles = System.IO.Directory.GetFiles(dir, "*.lab", System.IO.SearchOption.TopDirectoryOnly);
                    if (labFiles != null && labFiles.Length > 0)
                    {
                        LabPath = labFiles[0];
                    }
                }
                U3DUtil.LogAppInfo(LabPath);

            }
            if (data.ContainsKey("TargetUser"))
            {
                TargetUser = (string)data["TargetUser"];
            }


            if (data.ContainsKey("parentHWND"))
            {
                parentHWND = (long)data["parentHWND"];
            }

            if (data.ContainsKey("LabObjPackagePath"))
            {
                // Overrides the download path. A later InitLabObjDownLoadPath call would rebuild
                // it from Application.dataPath and replace this value.
                ConstantData.LabObjDownLoadPath = (string)data["LabObjPackagePath"];
            }



            // Returns true once the marker and a JSON object were found, whichever of the keys it
            // held.
            return true;
        }

        public static bool CheckFullScreen()
        {
            if (FullScreen == 1)
            {
                return true;
            }
            return false;
        }

        public static string GetLoadLabPath()
        {
            Debug.Log("LabPlayer get LabPath");
            return LabPath;
        }

        public static bool CheckteacherUser()
        {
            // The match is exact and case-sensitive, so "Teacher" returns false.
            if (TargetUser == "teacher")
            {
                return true;
            }
            return false;
        }

        public static long GetParentHWND()
        {
            return parentHWND;
        }
    }
}
