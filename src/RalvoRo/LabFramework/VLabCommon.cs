/*
 * A plain implementation that keeps the path in an auto-property, null until assigned.
 */
namespace RalvoRo.LabFramework
{
    public class VLabCommon : IVLabCommon
    {
        public string LabObjStorePath { get; set; }
    }
}
