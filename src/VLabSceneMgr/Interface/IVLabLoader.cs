/*
 * Contracts for loading and unloading scenes and for loading a lab from a file path. They also
 * register listeners for element creation, element JSON lookup by ID and load completion.
 */
using System;
using UnityEngine;

namespace VLabSceneMgr.Interface
{
    public interface IVLabSceneLoader
    {
        void LoadScene(string sceneGuid, Action callback);

        void UnLoadScene(Action callback);
    }

    public interface IVLabLoader
    {
        void LoadLabByPath(string path, Action<string, GameObject> callback);
        void AddListnerOnLabElementCreated(Action<string, string, string> callback);
        void AddListnerOnLabElementCreated(Action<string, string, string, Action<string>> callback);
        void AddListnerOnGetElementJsonDataByID(Func<string, string> callback);
        void AddListnerOnFinishLoadElement(Action callback);
    }
}
