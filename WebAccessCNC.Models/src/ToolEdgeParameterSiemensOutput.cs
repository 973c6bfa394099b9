/*
 * Returns tool edges, each with its edge number and a list of parameter number and value pairs.
 * Both list levels start empty in their constructors, so they are never null on new objects.
 */
using System.Collections.Generic;

namespace WebAccessCNC
{
    /// <summary>
    /// 取得刀刃參數(Siemens) API 輸出
    /// </summary>
    public class ToolEdgeParameterSiemensOutput : BaseAPIOutput
    {
        public class EdgeData
        {
            public string EdgeNo { get; set; }

            public List<ParamData> ParameterList { get; set; }

            public EdgeData()
            {
                ParameterList = new List<ParamData>();
            }
        }

        /// <summary>
        /// Number and value are both strings, so no numeric format is enforced here.
        /// </summary>
        public class ParamData
        {
            public string ParamNo { get; set; }

            public string ParamValue { get; set; }
        }

        public List<EdgeData> EdgeDataList { get; set; }

        public ToolEdgeParameterSiemensOutput()
        {
            EdgeDataList = new List<EdgeData>();
        }
    }
}
