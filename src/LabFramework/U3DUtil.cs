using UnityEngine;

namespace LabFramework
{
    public static class U3DUtil
    {
        public static void InitLitJson()
        {
            // LitJson has no float type of its own, so element JSON floats pass through double.
            LitJson.JsonMapper.RegisterExporter<float>((value, writer) => writer.Write((double)value));
            LitJson.JsonMapper.RegisterImporter<double, float>(value => (float)value);
        }

        public static void LogAppInfo(string text)
        {
            Debug.Log(text);
        }

        public static void PrintDebugData(string text, string color)
        {
            Debug.Log("<color=" + color + ">" + text + "</color>");
        }
    }
}
