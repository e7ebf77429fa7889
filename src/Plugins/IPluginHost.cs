/*
 * Empty interface with no members; the main Form1 class implements it.
 */
namespace iDBFShow.Plugins
{
    public interface IPluginHost
    {
    }
}
