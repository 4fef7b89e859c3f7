/*
 * Bridges the lab-loading interfaces to public delegate fields on a Unity singleton. The loader
 * methods load nothing themselves: they store the lab path and each listener on
 * LuaCallBack.Instance, where other code reads and invokes them. Scene load and unload finish at
 * once by calling their callback synchronously. Each registration replaces the earlier delegate
 * rather than adding to it.
 */
using Autofac;
using LabFramework;
using System;
using UnityEngine;
using VLabSceneMgr.Interface;

namespace RalvoRo
{
    public class LuaCallBack : MonoSingleton<LuaCallBack>, IVLabSceneLoader, IVLabLoader
    {
        public Action<string, string, string> LuaCreateLabObjInfoCallBack;
        public Action<string, string, string, Action<string>> LuaCreateLabObjAndSlaveObjCallBack;
        public Action<string, GameObject> LuaCreateLabObjCallBack;
        public Func<string, string> LuaGetElementJsonDataByID;
        public Action LuaLoadElementCallBack;

        private string m_labPath = "";

        private void Awake()
        {
            U3DUtil.InitLitJson();
        }

        public void LoadScene(string sceneGuid, Action callback)
        {
            callback();
        }

        public static void InitLabObjDownLoadPath()
        {
            // Example: a data path of C:/App/App_Data and a package name Pkg give
            // C:/App/App_Data/../Pkg/, a folder beside the data folder. The same value is then
            // pushed to the resolved IVLabCommon.
            ConstantData.LabObjDownLoadPath = Application.dataPath + "/../" + ConstantData.LabObjPackageName + "/";
            DependencyInjection.Container.Resolve<RalvoRo.LabFramework.IVLabCommon>().LabObjStorePath = ConstantData.LabObjDownLoadPath;
        }
        public void UnLoadScene(Action callback)
        {
            callback();
        }

        public void LoadLabByPath(string path, Action<string, GameObject> callback)
        {
            // The values are written to the singleton rather than to this object, so
            // GetLabFilePath called on Instance returns this path. The callback is only stored
            // here, not called.
            LuaCallBack.Instance.m_labPath = path;
            LuaCallBack.Instance.LuaCreateLabObjCallBack = callback;
        }

        public void AddListnerOnLabElementCreated(Action<string, string, string> callback)
        {
            LuaCallBack.Instance.LuaCreateLabObjInfoCallBack = callback;
        }

        public void AddListnerOnLabElementCreated(Action<string, string, string, Action<string>> callback)
        {
            LuaCallBack.Instance.LuaCreateLabObjAndSlaveObjCallBack=  callback;
        }

        private void OnLoadFinished()
        {

        }

        public string GetLabFilePath()
        {
            return m_labPath;
        }

        public void AddListnerOnGetElementJsonDataByID(Func<string, string> callback)
        {
            LuaCallBack.Instance.LuaGetElementJsonDataByID = callback;
        }

        public void AddListnerOnFinishLoadElement(Action callback)
        {
            LuaCallBack.Instance.LuaLoadElementCallBack = callback;
        }

    }
}
