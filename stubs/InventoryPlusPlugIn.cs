// Stand-in for the InventoryPlus host's plug-in contract (InventoryPlusPlugIn and InvplusBaseDAL),
// which can't be had here: only the members that this plug-in implements for the host.
using InvplusBaseDAL.Enums;

namespace InventoryPlusPlugIn
{
    public interface IVisualPlugin
    {
        string Name { get; }
        string Connection { get; set; }
        string ImagePath { get; set; }
        byte[] image { get; }
        PluginType Extention { get; }
        object param { get; set; }
        int Permission { get; }
        void Proc();
        object GetView();
        object GetView(object paramIn);
        void Func(dynamic inputStream);
    }
}

namespace InvplusBaseDAL.Enums
{
    public enum PluginType
    {
        ReportBillInv
    }
}
