/*
 * Tests the LuaCallBack singleton in three roles: setting the package folder it shares with the
 * IVLabCommon service, storing the lab path and listener delegates, and running scene callbacks
 * synchronously. Every test reads the same static instance and static fields, so parallel runs are
 * turned off.
 */
using Autofac;
using LabFramework;
using RalvoRo;
using RalvoRo.LabFramework;
using System;
using UnityEngine;
using VLabSceneMgr.Interface;
using Xunit;

// The scripts keep static state, so test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LabPlayer.Tests
{
    public class LuaCallBackTests
    {
        [Fact]
        public void InitLabObjDownLoadPathSetsThePackageFolderForTheLabCommonService()
        {
            LuaCallBack.InitLabObjDownLoadPath();

            // Under the stub, Application.dataPath is the program's base directory, so the
            // expected path climbs one level from it into LabObjPackage with a trailing slash.
            string expected = Application.dataPath + "/../LabObjPackage/";
            Assert.Equal(expected, ConstantData.LabObjDownLoadPath);
            // Resolving returns the container's one shared VLabCommon, so this checks that the
            // init also wrote the path into that instance.
            Assert.Equal(expected, DependencyInjection.Container.Resolve<IVLabCommon>().LabObjStorePath);
        }

        [Fact]
        public void LabLoaderKeepsTheLastPathAndEachListenerInItsOwnField()
        {
            IVLabLoader loader = LuaCallBack.Instance;
            Action<string, GameObject> second = (key, labObj) => { };
            // Two loads in a row check that the second call overwrites the stored path and
            // callback instead of keeping the first.
            loader.LoadLabByPath("first.lab", (key, labObj) => { });
            loader.LoadLabByPath("second.lab", second);
            Action<string, string, string> created = (a, b, c) => { };
            Action<string, string, string, Action<string>> createdWithSlave = (a, b, c, d) => { };
            Func<string, string> jsonById = id => id;
            Action finished = () => { };
            // Both overloads are called, and each delegate must land in its own field, so the
            // four-argument listener does not replace the three-argument one.
            loader.AddListnerOnLabElementCreated(created);
            loader.AddListnerOnLabElementCreated(createdWithSlave);
            loader.AddListnerOnGetElementJsonDataByID(jsonById);
            loader.AddListnerOnFinishLoadElement(finished);

            LuaCallBack callBack = LuaCallBack.Instance;
            Assert.Equal("second.lab", callBack.GetLabFilePath());
            // Assert.Same checks reference identity, so each field must hold the exact delegate
            // passed in, not a wrapper.
            Assert.Same(second, callBack.LuaCreateLabObjCallBack);
            Assert.Same(created, callBack.LuaCreateLabObjInfoCallBack);
            Assert.Same(createdWithSlave, callBack.LuaCreateLabObjAndSlaveObjCallBack);
            Assert.Same(jsonById, callBack.LuaGetElementJsonDataByID);
            Assert.Same(finished, callBack.LuaLoadElementCallBack);
        }

        [Fact]
        public void SceneLoaderRunsItsCallbackBeforeReturning()
        {
            IVLabSceneLoader loader = LuaCallBack.Instance;
            int calls = 0;
            // The count is checked right after each call, so both callbacks must run before
            // LoadScene and UnLoadScene return.
            loader.LoadScene("scene", () => calls++);
            Assert.Equal(1, calls);
            loader.UnLoadScene(() => calls++);
            Assert.Equal(2, calls);
        }
    }
}
