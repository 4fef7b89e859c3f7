/*
 * A service contract with one read-write path, which tests expect to hold the package folder.
 */
namespace RalvoRo.LabFramework
{
    public interface IVLabCommon
    {
        string LabObjStorePath { get; set; }
    }
}
