using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace ZENTANIX
{
    /// <summary>
    /// MainFrm.resx 中 treeMenu.Nodes 的节点类型：Mono 反序列化 TreeNode 时丢掉 Name，这里补回（处理函数按 Name 匹配节点）
    /// </summary>
    [Serializable]
    internal class NamedTreeNode : TreeNode
    {
        protected NamedTreeNode(SerializationInfo si, StreamingContext context)
            : base(si, context)
        {
            Name = si.GetString("Name");
        }
    }
}
