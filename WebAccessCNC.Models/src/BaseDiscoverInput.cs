/*
 * Generic discover request with project and node names and a list of T, where T derives from
 * BaseInfo; the list starts null.
 */
using System.Collections.Generic;
using WebAccessCNC.Models;

namespace WebAccessCNC
{
    // BaseDiscoverInput 為所有廠牌 Discover Input 的母類別
    public class BaseDiscoverInput<T> : BaseAPIInput where T : BaseInfo
    {
        public string ProjectName { get; set; }
        public string NodeName{ get; set; }
        public List<T> InfoList { get; set; }
        
    }
}
